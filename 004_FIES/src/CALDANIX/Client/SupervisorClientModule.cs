using System.Collections;
using System.Windows.Forms;
using App.Settings;
using NodeInterop;
using Protect_System;
using Scheduling.Dialogs;
using __n0d0bae70fd769033eb1374f4;
using __n322510aa5979f2d867bee106;
using __n69706c4d9f396a73bc813f82;
using __n77ea4287f00feecf5fe8b1a9;
using __n80abc5a549f2b56790df8432;
using __na2a7668729ee6fdf6ba3ab68;
using __na4bc1287179f8397c5ba8f87;
using b2eb68a435254728b46db927b5b09a0f;
using c0ec53747b32412bbc279a7b2ba6c483;
using cb59933e7705453cae225126df328adb;
using cdf918e799444710b30c296f26eb37c7.fcedcacc3eaa4b3ea237b0c094716b8e;

namespace CALDANIX.Client
{
    internal class SupervisorClientModule : ClientModuleBase, IClientModule, __nefce4cd4239ea0f661916b8f.__ncd98c8c18d924987a89e104c, ILpuModule
    {
        internal static bool IsRegistered
        {
            get
            {
                return ModuleAvailability.e5c4e7eb3a514d5b9731a0fbebb7105b(typeof(SupervisorClientModule));
            }
        }

        public void BuildMenu(ConfigElement c, Hashtable dataCollection)
        {
            ConfigElement ce = c.__n2bb842de885e330a46d0078c(StringTable.ars(79));
            ce.__n3355eae891c27f103389b3fa((MenuEntry)d52f8a961f1a4e35b6bf4ac439164d41.__ncab19446d488768df98ab425.a96b4c00728943d0b04c6e9e575532ad(StringTable.ars(80), StringTable.ars(81)));
            MenuRegistrar.__n85b543058b4bb7185ed5f457(StringTable.ars(81), null, this);

            c.__n2bb842de885e330a46d0078c(StringTable.ars(82));
            MenuRegistrar.__n85b543058b4bb7185ed5f457(StringTable.ars(9), StringTable.ars(83), this);
            MenuRegistrar.__n85b543058b4bb7185ed5f457(StringTable.ars(9), StringTable.ars(2), this);
            MenuRegistrar.__n85b543058b4bb7185ed5f457(StringTable.ars(84), null, this);
        }

        /// <summary>
        /// Only the two commands registered in BuildMenu are handled here. Any other command is
        /// ignored.
        /// </summary>
        public override void __nedbedd16297d86fbfdb27ad8(CommandEventArgs e, CommandContext o)
        {
            string command = e.d195355f31c448d3a15f11ec49c62bf6();
            if (command == StringTable.ars(9))
            {
                // Only the kinds compared below open a view. For any other kind, handler stays
                // null and nothing is posted, but the two calls after the if block still run.
                AccountState state = (AccountState)e.__n1caeb81ee48990bd7c626a25();
                IActionHandler handler = null;
                string kind = state.__n76c056791d50d4d8ab3cc6e7.__n3918c67f772614f44b57e255();
                if (kind == StringTable.ars(83))
                {
                    handler = new SecuritySettingsForm();
                }
                else if (kind == StringTable.ars(2))
                {
                    handler = new EntryDetailsPanel();
                }
                if (handler != null)
                {
                    handler.__neefeaf6db39543c295d79b5f(state);
                    e.__na7382050b6d23b18619b05df(new CommandEventArgs(StringTable.ars(9), handler));
                }
                // These run for every kind, including kinds that opened no view.
                e.__n8992086ad61fe0d525f2fa03(false);
                e.__n7cfd2be1cce54050cafc805e(StringTable.ars(85), true);
            }
            else if (command == StringTable.ars(81))
            {
                e.__n8992086ad61fe0d525f2fa03(false);
                SupervisorClientModule.UploadFile();
            }
        }

        public void ProcessEvent(__nd958ef2be934bf0ed268e77b.__ne8c13ea4ebd4ad4cfa59e08f kind, CommandEventArgs args, CommandContext context)
        {
            // Only the default event kind is handled, and only for the same command that
            // __nedbedd16297d86fbfdb27ad8 handles.
            if (kind == default(__nd958ef2be934bf0ed268e77b.__ne8c13ea4ebd4ad4cfa59e08f))
            {
                if (args.d195355f31c448d3a15f11ec49c62bf6() == StringTable.ars(9))
                {
                    args.__n8992086ad61fe0d525f2fa03(false);
                }
            }
        }

        public void OnStateChanged(ConfigElement e, AccountState ce, string text, SelectionArgs selection)
        {
        }

        /// <summary>
        /// This is static, so it needs no module instance. It is called from the command handler
        /// above.
        /// </summary>
        public static void UploadFile()
        {
            System.Windows.Forms.OpenFileDialog of = new System.Windows.Forms.OpenFileDialog();
            of.Filter = StringTable.ars(86);

            // On cancel, no file is read and nothing is sent.
            if (of.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The whole file is read into memory before the wait cursor appears. A read
                // failure therefore leaves the cursor untouched and propagates.
                CommandEventArgs args = new CommandEventArgs(StringTable.ars(87), System.IO.File.ReadAllBytes(of.FileName));
                args.__n7cfd2be1cce54050cafc805e(StringTable.ars(88), System.IO.Path.GetFileName(of.FileName));
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The finally block restores the cursor even when sending throws. The exception
                // still reaches the caller.
                try
                {
                    args.a9712c69541a41a5bbe4543e0d705124();
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        public SupervisorClientModule()
        {
        }
    }
}
