/*
 * Looks up a localized string by key from the Strings resources. When called from another thread,
 * it moves the lookup onto the main form's UI thread, and any failure returns an empty string.
 */
using System;
using System.Text;

namespace _050Plus
{
    class EJGetString
    {
        private delegate String getStringDelegate(string key);

        public static String getString(string key)
        {
            try
            {
                MainForm mainForm = Program.GetMainForm();
                if ( mainForm != null && mainForm.InvokeRequired ){
                    getStringDelegate del = new getStringDelegate(getString);
                    // Invoke blocks until the UI thread runs getString again. There InvokeRequired
                    // is false, so the else branch does the lookup.
                    return (string)mainForm.Invoke(del, key);

                }else{

                    // ResourceManager.GetString returns null, not an empty string, for a key that
                    // does not exist.
                    return Strings.ResourceManager.GetString(key);
                }
            }
            catch
            {
                return "";
            }
        }
    }
}
