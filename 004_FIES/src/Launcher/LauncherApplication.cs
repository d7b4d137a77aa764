/*
 * Starts the client and connects it to a server. Initialize resolves the broker name, creates and
 * publishes the main window and search provider, runs base initialization, and only then loads
 * styles and registers the module catalog. RefreshTitle shows the session's sub-account ID in the
 * main window title. OnFormClosing makes the connection. It first tries a fast path through a
 * single registered remoting channel, then a server address from app settings, and finally up to
 * three attempts through a credentials dialog. Setting e.Cancel reports that no connection was
 * made.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using App.Forms2;
using App.Search;
using PriteTra.UI.ObjectList;

namespace Launcher
{
    public sealed class LauncherApplication : ApplicationBase
    {
        public LauncherApplication()
        {
        }

        /// <summary>
        /// This is only meaningful after Initialize has stored the main form.
        /// </summary>
        public object GetSharedState() => 
            ModuleAvailability.MainWindow;

        public override bool Initialize()
        {
            ApplicationBase.EventLogSource = StringTable.ars(0x44d);
            string str = PriteTra.Client.Configuration.GetBrokerName();
            // A null or empty broker name stops startup with an exception rather than a false
            // return.
            if ((str == null) || (str == string.Empty))
            {
                throw new Exception(StringTable.ars(0x44e));
            }
            // A name that matches the table entry, compared in upper case, is replaced by the
            // local machine name.
            if (str.ToUpper() == StringTable.ars(0x44f))
            {
                str = Environment.MachineName;
            }
            BrokerSettings.BrokerName = str;
            // The main window and search provider are set before base.Initialize runs. They stay
            // set even if it returns false.
            MainForm mainForm = new MainForm(StringTable.ars(0x450));
            ModuleAvailability.MainWindow = mainForm;
            SearchRegistry.Provider = new SearchProvider();
            if (!base.Initialize())
            {
                return false;
            }
            // The style sheet and module catalog load only after base initialization succeeded.
            StylesHolder._normalStyleSheet = (StylesHolder) ConfigurationManager.GetSection(StringTable.ars(0x451));
            ModuleCatalog.Instance = new ModuleCatalog();
            base.RegisterModule(ModuleCatalog.Instance, RegistrationMode.Default);
            return true;
        }

        public override void RefreshTitle()
        {
            base.RefreshTitle();
            MainForm mainForm = (MainForm) ModuleAvailability.MainWindow;
            UserSession session = DefaultValues.GetSession();
            mainForm.Text = string.Format(StringTable.ars(0x452), ((AccountRecord) DefaultValues.GetSession()).GetAccount().GetSubAccountID());
            mainForm.Activate();
        }

        protected override void OnFormClosing(CancelEventArgs e)
        {
            bool flag;
            Type type;
            object obj2;
            // The fast path applies only when exactly one channel is registered, its type name
            // matches, and its property, read by name through reflection, is true. The command
            // then runs without any login, and Cancel stays false.
            if (ChannelServices.RegisteredChannels.Length == 1)
            {
                obj2 = ChannelServices.RegisteredChannels[0];
                type = obj2.GetType();
                if (type.Name == StringTable.ars(0x453))
                {
                    flag = (bool) type.InvokeMember(StringTable.ars(0x454), BindingFlags.GetProperty, null, obj2, null);
                    if (flag)
                    {
                        base.OnFormClosing(e);
                        new CommandEventArgs(StringTable.ars(0x455), null).Execute();
                        return;
                    }
                }
            }
            if (this.SplashForm != null)
            {
                this.SplashForm.DialogResult = DialogResult.OK;
            }
            int num = 0;
            // The setting must split on spaces into exactly two parts, server then port. For
            // example, "host 1234" gives ["host", "1234"]. Any other shape, or a failing command,
            // falls through to the dialog.
            string str = ConfigurationManager.AppSettings[StringTable.ars(0x456)];
            if (!string.IsNullOrEmpty(str))
            {
                string[] strArray = str.Split(new char[] { ' ' });
                if (strArray.Length == 2)
                {
                    ClientContext.TSServer.SetServerAddress(strArray[0], strArray[1]);
                    base.ResetConnection();
                    try
                    {
                        new CommandEventArgs(StringTable.ars(0x455), null).Execute();
                        return;
                    }
                    catch
                    {
                    }
                }
            }
            // num counts the attempts. A RemoteException shows its message and retries. A
            // SocketException shows a message and cancels at once. Any other inner exception is
            // rethrown. Three RemoteException failures leave num at 3, which ends the loop and
            // cancels.
            CredentialsDialog login = new CredentialsDialog();
            do
            {
                if (login.ShowDialog() == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                ClientContext.TSServer.SetServerAddress(login.ServerName(), login.ServerPort());
                base.ResetConnection();
                num++;
                try
                {
                    new CommandEventArgs(StringTable.ars(0x455), null).Execute();
                }
                catch (ConnectionException ex)
                {
                    if (ex.InnerException is RemoteException)
                    {
                        string text = ex.InnerException.Message;
                        MessageBox.Show(text, StringTable.ars(0x457), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        if (ex.InnerException is SocketException)
                        {
                            MessageBox.Show(string.Format(StringTable.ars(0x458), this.ServerAddress), StringTable.ars(0xf5), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            e.Cancel = true;
                            return;
                        }
                        throw ex;
                    }
                    // In a do-while loop, continue jumps to the num < 3 check.
                    continue;
                }
                return;
            }
            while (num < 3);
            e.Cancel = true;
        }
    }
}
