/*
 * Adds this module's menu entries and dispatches their commands when invoked. BuildMenu registers
 * command ids that ExecuteCommand later compares against the same table entries, so the two must
 * stay in step. ExecuteCommand acts on three ids. One opens a settings form. One writes two
 * generated files for each DocGenerator subclass in this assembly and in the assembly that
 * declares DocGenerator. One builds a panel chosen by the context's data name and passes it on to
 * observers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ConnectionSettings;
using DevExpress.XtraTreeList.Nodes;
using CALDANIX.Entities;
using Scheduling.Dialogs;
using Scheduling.Views;
using VCLib.Client;
using VCLib.Common;
using Contexts;
using Protect_System;

namespace CALDANIX.Client
{
    internal class LocalAdminClientModule : ClientModuleBase, IClientModule
    {
        /// <summary>
        /// Asks ModuleAvailability about this exact type, so a subclass would not be reported
        /// through this method.
        /// </summary>
        internal static bool IsRegistered()
        {
            return ModuleAvailability.IsModuleActive(typeof(LocalAdminClientModule));
        }

        /// <summary>
        /// Adds one command item to the first entry and two entries under a nested page entry, then
        /// registers the ids that ExecuteCommand handles.
        /// </summary>
        public void BuildMenu(ConfigElement e, System.Collections.Hashtable i)
        {
            ConfigElement mnu = e.GetEntry(StringTable.ars(0));
            ChoiceItem mic;
            mic = new ChoiceItem();
            ((IMenuCommandInfo)mic).Name = StringTable.ars(1);
            ((IMenuCommandInfo)mic).Caption = StringTable.ars(2);
            mic.Command = true;
            ((System.Collections.ObjectModel.Collection<MenuEntry>)mnu).Add((MenuEntry)MenuEntryConverter.Convert((MenuEntry)MenuEntryFactory.Create(mic)));

            ConfigElement page = e.GetEntry(StringTable.ars(3));
            ConfigElement menu = page.GetEntry(StringTable.ars(4));

            menu.Add((MenuEntry)MenuEntryFactory.CreateEntry(StringTable.ars(5), StringTable.ars(6)));
            menu.Add((MenuEntry)MenuEntryFactory.CreateEntry(StringTable.ars(7), StringTable.ars(8)));

            // The three registrations under one key pair it with the three data names that the
            // final branch of ExecuteCommand switches on.
            MenuRegistrar.Register(StringTable.ars(9), StringTable.ars(2), (IMenuHost)this);
            MenuRegistrar.Register(StringTable.ars(9), StringTable.ars(10), (IMenuHost)this);
            MenuRegistrar.Register(StringTable.ars(9), StringTable.ars(11), (IMenuHost)this);
            // These two ids are registered with a null second argument, and ExecuteCommand handles
            // them directly without a data name.
            MenuRegistrar.Register(StringTable.ars(6), null, (IMenuHost)this);
            MenuRegistrar.Register(StringTable.ars(8), null, (IMenuHost)this);
        }

        public override void ExecuteCommand(CommandEventArgs e, CommandContext i)
        {
            // A null id returns at once. An id that matches none of the three branches below falls
            // through with no action.
            string command = e.GetCommandId();
            if (command == null)
            {
                return;
            }

            if (command == StringTable.ars(8))
            {
                e.SetHandled(false);
                Form frm = new SettingsForm();
                frm.Show();
                return;
            }

            if (command == StringTable.ars(6))
            {
                e.SetHandled(false);

                FolderBrowserDialog fb = new FolderBrowserDialog();
                fb.Description = StringTable.ars(12);
                // The dialog starts at the folder of the executing assembly. On cancel the dialog
                // is disposed and the method returns before any folder or file is created.
                fb.SelectedPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                string path = null;
                if (fb.ShowDialog() == DialogResult.OK)
                {
                    path = fb.SelectedPath;
                    fb.Dispose();
                }
                else
                {
                    fb.Dispose();
                    return;
                }

                // This same dictionary is passed to every GetTableScript call in both loops, so
                // whatever it records carries over from client types into server types.
                Dictionary<string, int> ids = new Dictionary<string, int>();

                var asm = System.Reflection.Assembly.GetExecutingAssembly();
                var serverAsm = System.Reflection.Assembly.GetAssembly(typeof(DocGenerator));

                var types = new List<Type>();

                // File.WriteAllText does not create folders, so both subfolders are created under
                // the chosen path when missing. Existing files of the same name are overwritten.
                string client = System.IO.Path.Combine(path, StringTable.ars(13));
                string server = System.IO.Path.Combine(path, StringTable.ars(14));
                Directory.CreateDirectory(client);
                Directory.CreateDirectory(server);

                // Activator.CreateInstance needs a parameterless constructor on a non-abstract
                // type. A subclass without one throws here, and the export stops partway through
                // while the files already written stay on disk.
                foreach (var t in asm.GetTypes())
                {
                    if (t.IsSubclassOf(typeof(DocGenerator)))
                    {
                        types.Add(t);

                        DocGenerator tr = (DocGenerator)Activator.CreateInstance(t);

                        string script = SummaryWriter.GetTableScript(tr, ids);

                        string src = SummaryWriter.GetServerFileScript(tr);
                        // File names are built only from the type name and a suffix, so two
                        // subclasses with the same name in different namespaces write to the same
                        // files, and the later one wins.
                        File.WriteAllText(System.IO.Path.Combine(client, t.Name + StringTable.ars(15)), src);
                        File.WriteAllText(System.IO.Path.Combine(client, t.Name + StringTable.ars(16)), script);
                    }
                }

                foreach (var t in serverAsm.GetTypes())
                {
                    if (t.IsSubclassOf(typeof(DocGenerator)))
                    {
                        types.Add(t);

                        DocGenerator tr = (DocGenerator)Activator.CreateInstance(t);

                        string script = SummaryWriter.GetTableScript(tr, ids);

                        string src = SummaryWriter.GetServerFileScript(tr);
                        File.WriteAllText(System.IO.Path.Combine(server, t.Name + StringTable.ars(15)), src);
                        File.WriteAllText(System.IO.Path.Combine(server, t.Name + StringTable.ars(16)), script);
                    }
                }

                StringBuilder sb = new StringBuilder();

                // Appends one formatted line per recorded key and value, in the dictionary's
                // enumeration order.
                foreach (var a in ids)
                {
                    sb.AppendFormat(StringTable.ars(17), a.Key, a.Value).AppendLine();
                }

                return;
            }

            if (command == StringTable.ars(9))
            {
                string filename = e.GetParameter(StringTable.ars(18)) as string;
                // The direct cast throws InvalidCastException if the event context is not an
                // AccountState.
                NodeInterop.AccountState ls = (NodeInterop.AccountState)e.Context;

                IActionHandler scripter = null;

                // A null or unmatched data name leaves scripter null. In that case no observers
                // are notified, but SetHandled(false) still runs.
                string kind = ls.GetDataName();

                if (kind != null)
                {
                    if (kind == StringTable.ars(11))
                    {
                        scripter = new AvailabilityPanel();
                        // Only the availability panel receives the file name parameter, and the
                        // parameter is read again here rather than taken from filename.
                        scripter.SetFileName(e.GetParameter(StringTable.ars(18)) as string);
                    }
                    else if (kind == StringTable.ars(2))
                    {
                        scripter = new EntryDetailsPanel();
                    }
                    else if (kind == StringTable.ars(10))
                    {
                        scripter = new ServerSettingsPanel();
                    }
                }

                if (scripter != null)
                {
                    scripter.SetRecordList(ls);
                    // Observers receive the same command id with the configured panel as its
                    // payload.
                    e.NotifyObservers(new CommandEventArgs(StringTable.ars(9), scripter));
                }
                e.SetHandled(false);
            }
        }

        public LocalAdminClientModule()
        {
        }
    }
}
