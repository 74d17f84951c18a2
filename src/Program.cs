using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Forms;

namespace _050Plus
{
    /// <summary>
    /// Entry point. The first start runs MainForm and serves it over an IPC channel; a later start
    /// hands its arguments to the running MainForm and exits.
    /// </summary>
    static class Program
    {
        private const string IPC_PORT_NAME = "050Plus";
        private const string IPC_OBJECT_URI = "MainForm";
        private static MainForm mainForm = null;

        [STAThread]
        static void Main(string[] args)
        {
            IpcClientChannel client = new IpcClientChannel();
            ChannelServices.RegisterChannel(client, false);
            try
            {
                IRemoteObject running = (IRemoteObject)Activator.GetObject(typeof(IRemoteObject), "ipc://" + IPC_PORT_NAME + "/" + IPC_OBJECT_URI);
                running.StartupNextInstance(new object[] { args });
                return;
            }
            catch (Exception)
            {
                // No running instance: this start becomes the first one.
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            mainForm = new MainForm(args);
            if (mainForm.bCrash)
            {
                return;
            }
            // The served MainForm lives as long as the process, not for a lease. Under Mono the
            // client and server channels share one name, so the client goes first.
            LifetimeServices.LeaseTime = TimeSpan.FromDays(36500); // Mono expires a zero lease at once
            ChannelServices.UnregisterChannel(client);
            ChannelServices.RegisterChannel(new IpcServerChannel(IPC_PORT_NAME), false);
            RemotingServices.Marshal(mainForm, IPC_OBJECT_URI, typeof(IRemoteObject));
            Application.Run(mainForm);
        }

        /// <summary>
        /// The running MainForm, or null before it exists. Callable from any thread.
        /// </summary>
        public static MainForm GetMainForm()
        {
            if (mainForm != null)
            {
                return mainForm;
            }
            foreach (Form form in Application.OpenForms)
            {
                if (form is MainForm) return (MainForm)form;
            }
            return null;
        }
    }
}
