/*
 * Builds this module's menu entries and opens an entity's detail view on request. BuildMenu reads
 * caption and name pairs from StringTable into the operations menu. It adds one filtered choice
 * item for each dictionary in section 548. It then registers the "ViewEntityDetail" command for a
 * fixed set of table entries and sets the work tray. ExecuteCommand answers that command by
 * choosing a handler from the entity's class code, binding the entity to it and passing it to
 * observers.
 */
using Protect_System;
using System.Collections;
using VCLib.Client;
using VCLib.Common;
using Contexts;
using FIES.Entities;

namespace FIES.Client
{
    class DictionariesClientModule : ClientModuleBase, IClientModule
    {
        /// <summary>
        /// StringTable indexes registered for "ViewEntityDetail". Most of them (22 to 32 and 34 to
        /// 46, even) are the names given to the menu items built in BuildMenu. 10, 49 and 50 are
        /// registered without a menu item.
        /// </summary>
        private static readonly int[] RegisteredEntryIndexes = { 32, 28, 26, 24, 22, 30, 10, 49, 34, 36, 38, 40, 42, 44, 46, 50 };

        public void BuildMenu(ConfigElement ecMenus, Hashtable htParameters)
        {
            ConfigElement ecOperations = ecMenus.GetEntry("operations");
            // The loop below takes the caption at an odd index and the name at the next index.
            // With index 21 to 31 in steps of 2, that adds six link items, from 21/22 to 31/32.
            ConfigElement ecLinkCollection = ecOperations.GetEntry("colOperaciones");

            // Operations

            for (int index = 21; index <= 31; index += 2)
                ecLinkCollection.Add(NewItem(StringTable.Get(index), StringTable.Get(index + 1)));

            // These seven items, from 33/34 to 45/46, go straight into the operations entry and
            // not into the link collection.
            for (int index = 33; index <= 45; index += 2)
                ecOperations.Add(NewItem(StringTable.Get(index), StringTable.Get(index + 1)));

            // Each dictionary in section 548 becomes one item in the collection named by entry 47.
            // If the section is empty, nothing is added.
            ConfigElement ecDictionaryCollection = ecOperations.GetEntry(StringTable.Get(47));
            ConfigSection dictionaries = NodeInterop.AccountState.GetSection(548);
            if (dictionaries.Items.Count > 0)
            {
                foreach (ConfigSection dictionary in dictionaries.Items)
                {
                    ChoiceItem item = new ChoiceItem();
                    item.Caption = dictionary.Caption;
                    ((IMenuCommandInfo)item).Name = dictionary.Name;
                    ((IMenuCommandInfo)item).CommandName = StringTable.Get(48);
                    // The filter binds the class-code field to this dictionary's Code, so its
                    // command (entry 48) carries that dictionary's code.
                    FilterBuilder filter = new FilterBuilder();
                    filter.Add(new CommandBinding(NodeInterop.AccountState.ClassCodeField, new ValueHolder(dictionary.Code)));
                    item.Filter = filter;
                    ecDictionaryCollection.Add(item);
                }
            }

            // Registration follows the array's order; every entry points to this module.
            foreach (int index in RegisteredEntryIndexes)
                MenuRegistrar.Register("ViewEntityDetail", StringTable.Get(index), this);

            PriteTra.UI.UserInterface.ClientCommandUIHandler.SetWorkTray(StringTable.Get(36), typeof(TreeBrowser.ObjectTreeBrowser));
        }

        /// <summary>
        /// Unlike the dictionary items, items from this helper are set visible.
        /// </summary>
        private static ChoiceItem NewItem(string caption, string name)
        {
            ChoiceItem item = new ChoiceItem();
            item.Caption = caption;
            ((IMenuCommandInfo)item).Name = name;
            item.Visible = true;
            return item;
        }

        public static bool IsRegistered()
        {
            return ModuleAvailability.IsModuleActive(typeof(DictionariesClientModule));
        }

        public override void ExecuteCommand(CommandEventArgs e, CommandContext context)
        {
            if (e.CommandName == "ViewEntityDetail")
            {
                NodeInterop.AccountState ee = (NodeInterop.AccountState)e.Context;
                IActionHandler me = null;
                // Each listed class code gets its own handler type. Any other code falls to the
                // default dictionary entity form.
                switch (ee.EntityClass.Code)
                {
                    case 515:
                        me = new Dialogs.DataEntryForm();
                        break;
                    case 513:
                        me = new ExtendedPathSettingsDialogs.MultiPathEntryPanel();
                        break;
                    case 512:
                        me = new PathSettingsDialogs.PathEntryPanel();
                        break;
                    case 511:
                        me = new Panels.Five.FiveFieldPanel();
                        break;
                    case 510:
                        me = new Panels.Three.ThreeFieldPanel();
                        break;
                    case 514:
                        me = new Panels.Four.FourFieldPanel();
                        break;
                    case 300:
                        me = new PickerForms.ItemPickerPanel();
                        break;
                    case 3001:
                        me = new ConnectionSettings.ServerSettingsPanel();
                        break;
                    case 694:
                        me = new ItemAllocation.AllocationForm();
                        break;
                    case 502:
                        me = new App.Forms3.MainForm();
                        break;
                    case 503:
                        me = new Forms.ResultsForm();
                        break;
                    case 520:
                        me = new App.Controls.EntryListPanel();
                        break;
                    case 523:
                        me = new Options.CounterForm();
                        break;
                    case 529:
                        me = new Editing2.EditorForm();
                        break;
                    case 524:
                        me = new ReportForm();
                        break;

                    default:
                        me = new FCatDictionaryEntityForm();
                        break;
                }
                if (me != null)
                {
                    // The entity is bound before observers are notified, so they receive a handler
                    // that is ready to show it.
                    me.SetEntity(ee);
                    e.NotifyObservers(new CommandEventArgs("ViewEntityDetail", me));
                }
                
                // Only "ViewEntityDetail" stops further processing. Other commands pass through
                // unchanged.
                e.ContinueProcessing = false;
            }
        }
    }
}
