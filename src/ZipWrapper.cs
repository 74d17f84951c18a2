/*
 * Packs log files into zip archives under the folder set by setLogFolder, which must be called
 * first because both zip methods give up when that folder does not exist. CreateZipFile puts one
 * file into a password-protected, timestamped Log*.zip inside the log folder and deletes the
 * source file. CreateZipPackage bundles the whole log folder into a fresh 050Log folder under My
 * Documents, then removes the zip files from the log folder. Caught failures come back as -1 or an
 * empty string.
 */
using System;
using System.IO;
using System.Windows;
using Ionic.Zip;
using System.Text;

namespace _050Plus
{
    class ZipWrapper
    {
        /// <summary>
        /// Shared by both zip methods and empty until setLogFolder runs; Directory.Exists on an
        /// empty path is false, so zipping fails before then.
        /// </summary>
        public static string m_logfolder = "";
        //  ログ保存先フォルダのセット
        public static void setLogFolder(string path)
        {
            m_logfolder = path;
        }

        //パス付きのファイルをzip化して保存し、zip化したファイルを削除する
        public static int CreateZipFile(string file,string pass)
        {
            try
            {
                if (Directory.Exists(m_logfolder) == false)
                {
                    return -1;
                }
            }
            catch (Exception e)
            {
                // exception  
                Console.WriteLine("The process failed: {0}", e.ToString());
            }

            try
            {
                // Entry names are written in Shift_JIS so Japanese file names keep their
                // characters inside the archive.
                using (ZipFile zip = new ZipFile(Encoding.GetEncoding("shift_jis")))
                {

                    zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                    zip.Password = pass;
                    // The empty directory argument stores the file at the archive root, without
                    // its folder path.
                    zip.AddFile(file, "");

                    //ファイル名を作成
                    DateTime dt = DateTime.Now;
                    // The timestamp has 14 digits and runs to the second, e.g. 14:05:09 gives
                    // ...140509.
                    string sFilename = m_logfolder + @"\" + "Log" + dt.ToString("yyyyMMddHHmmss") + ".zip";

                    zip.Save(sFilename);
                    // Reached only after Save returns; if Save throws, control goes to the catch
                    // and the source file stays.
                    File.Delete(file);

                    return 0;      
                }
            }
            catch (System.Exception ex)
            {
                /* 例外処理 */
                Log.AplExLog("ZIP作成失敗", ex);
                return -1;
            }

        }

        public static string getZipPath()
        {
            string path = "";
            try
            {
                path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\" + "050Log" + @"\";
            }
            catch (Exception e)
            {
                Log.AplExLog("getPath", e);
            }
            return path;
        }

        public static string CreateZipPackage()
        {

            string sFilename = "";
            string DirName = "";
            try
            {
                using (ZipFile zip = new ZipFile(Encoding.GetEncoding("shift_jis")))
                {
                    try
                    {
                        if (Directory.Exists(m_logfolder) == false)
                        {
                            return "";
                        }
                    }
                    catch (Exception e)
                    {
                        // exception  
                        Console.WriteLine("The process failed: {0}", e.ToString());
                    }
                    zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;

                    // Takes everything in the log folder, including the Log*.zip files made by
                    // CreateZipFile.
                    zip.AddDirectory(m_logfolder, "");

                    DirName = getZipPath();

                    // The old 050Log folder is wiped, so it holds only the package about to be
                    // saved.
                    if (Directory.Exists(DirName))
                    {
                        Directory.Delete(DirName, true);
                    }

                    try
                    {
                        Directory.CreateDirectory(DirName);
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        MainForm.ErrorDialog("CreateDirectory Fail:" + e.Message, 0);
                        return "";
                    }


                   //ファイル名を作成
                    DateTime dt = DateTime.Now;
                    sFilename = DirName + dt.ToString("yyyyMMddHHmmss") + "_050plusWin.zip";

                    try
                    {
                        zip.Save(sFilename);
                    }
                    catch (Exception e)
                    {
                        MainForm.ErrorDialog("Zip Save Failed:" + e.Message, 0);
                        return "";
                    }


                    //作成されたﾌｧｲﾙのみﾌｧｲﾙを削除する
                    string[] filePaths = Directory.GetFiles(m_logfolder, @"*.zip");

                    for (int i = 0; i < filePaths.Length; i++)
                    {
                        if (filePaths[i].Length > 0)
                        {
                            File.Delete(filePaths[i]);
                        }
                    }

                    // The caller gets the package's full path, or an empty string on any failure
                    // above.
                    return sFilename;

                }
            }
            catch (System.Exception ex)
            {
                /* 例外処理 */
                Log.AplExLog("ZIP作成失敗", ex);
                return "";
            }
        }
    }
}
