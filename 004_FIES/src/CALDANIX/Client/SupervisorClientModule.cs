/*
 * Adds this module's menu entry and command registrations, then answers two commands. For command
 * ars(9), it picks a settings form or a details panel from the context account state's data name
 * and passes it to observers. For command ars(81), it lets the user pick a file and sends the
 * file's bytes as a new command. BuildMenu registers this module with MenuRegistrar under the same
 * ids that ExecuteCommand and ProcessEvent compare against.
 */
using System.Collections;
using System.Windows.Forms;
using App.Settings;
using NodeInterop;
using Protect_System;
using Scheduling.Dialogs;
using Contexts;

namespace CALDANIX.Client
{
    internal class SupervisorClientModule : ClientModuleBase, IClientModule, CommandFollowers.ICommandFollower, ILpuModule
    {
        /// <summary>
        /// Availability is looked up by this class's type in ModuleAvailability, so the result does
        /// not depend on any instance's state.
        /// </summary>
        internal static bool IsRegistered
        {
            get
            {
                return ModuleAvailability.IsModuleActive(typeof(SupervisorClientModule));
            }
        }

        public void BuildMenu(ConfigElement c, Hashtable dataCollection)
        {
            // The menu entry added to ce has command id ars(81), which ExecuteCommand answers with
            // UploadFile.
            ConfigElement ce = c.GetEntry(StringTable.ars(79));
            ce.Add((MenuEntry)MenuEntryFactory.CreateEntry(StringTable.ars(80), StringTable.ars(81)));
            MenuRegistrar.Register(StringTable.ars(81), null, this);

            c.GetEntry(StringTable.ars(82));
            // Command ars(9) is registered twice, once per data name, ars(83) and ars(2). These
            // are the only two data names that ExecuteCommand maps to a handler.
            MenuRegistrar.Register(StringTable.ars(9), StringTable.ars(83), this);
            MenuRegistrar.Register(StringTable.ars(9), StringTable.ars(2), this);
            MenuRegistrar.Register(StringTable.ars(84), null, this);
        }

        public override void ExecuteCommand(CommandEventArgs e, CommandContext o)
        {
            string command = e.GetCommandId();
            if (command == StringTable.ars(9))
            {
                // The command context is cast without a check, so a context that is not an
                // AccountState throws InvalidCastException here.
                AccountState state = (AccountState)e.Context;
                IActionHandler handler = null;
                string kind = state.GetDataName();
                if (kind == StringTable.ars(83))
                {
                    handler = new SecuritySettingsForm();
                }
                else if (kind == StringTable.ars(2))
                {
                    handler = new EntryDetailsPanel();
                }
                // Any other data name leaves handler null, so no observer is notified, but the
                // handled flag and parameter ars(85) below are still set.
                if (handler != null)
                {
                    handler.SetEntity(state);
                    e.NotifyObservers(new CommandEventArgs(StringTable.ars(9), handler));
                }
                e.SetHandled(false);
                e.SetParameter(StringTable.ars(85), true);
            }
            else if (command == StringTable.ars(81))
            {
                e.SetHandled(false);
                SupervisorClientModule.UploadFile();
            }
        }

        public void ProcessEvent(CommandEvents.CommandEventKind kind, CommandEventArgs args, CommandContext context)
        {
            // Only the default event kind is handled, and only for the same command that
            // ExecuteCommand handles.
            if (kind == default(CommandEvents.CommandEventKind))
            {
                if (args.GetCommandId() == StringTable.ars(9))
                {
                    args.SetHandled(false);
                }
            }
        }

        public void HandleSelection(ConfigElement e, AccountState ce, string text, SelectionArgs selection)
        {
        }

        /// <summary>
        /// Cancelling the dialog does nothing. On OK, the whole file is read into memory and sent
        /// as the context of command ars(87), with the bare file name (no directory) as parameter
        /// ars(88).
        /// </summary>
        public static void UploadFile()
        {
            System.Windows.Forms.OpenFileDialog of = new System.Windows.Forms.OpenFileDialog();
            of.Filter = StringTable.ars(86);

            if (of.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CommandEventArgs args = new CommandEventArgs(StringTable.ars(87), System.IO.File.ReadAllBytes(of.FileName));
                args.SetParameter(StringTable.ars(88), System.IO.Path.GetFileName(of.FileName));
                // The finally block restores the default cursor even when Execute throws.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    args.Execute();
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
