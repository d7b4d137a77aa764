/*
 * Builds menu entries in two groups. The main group gets a non-default command entry and an active
 * plan entry with a binding. The sub group gets four inactive entries. The module is then
 * registered for five names under one shared command id. For that id, ExecuteCommand chooses a
 * handler in one of two ways: from the class id of an account in the event context, or, when the
 * context is a ChoiceItem, from that item's name. It attaches the account to the handler and sends
 * the handler to observers in a new event.
 */
using System.Collections;
using Protect_System;
using Contexts;
namespace CALDANIX.Client
{
	internal class MinzdravMainClientModule : ClientModuleBase, IClientModule
	{
		public void BuildMenu(ConfigElement uiControl, Hashtable formParams)
		{
			ConfigElement mainGroup = uiControl.GetEntry(StringTable.Get(51));
			ChoiceItem firstItem = new ChoiceItem();
			firstItem.Caption = StringTable.Get(52);
			((IMenuCommandInfo)firstItem).Name = StringTable.Get(53);
			firstItem.IsDefault = false;
			// CreateCommand takes two extra strings; the second is the same id ExecuteCommand
			// checks for.
			mainGroup.Add((MenuEntry)MenuEntryConverter.Convert((MenuEntry)MenuEntryFactory.CreateCommand(StringTable.Get(54), StringTable.Get(9), firstItem)));
			ConfigElement subGroup = uiControl.GetEntry(StringTable.Get(55));
			ChoiceItem item = new ChoiceItem();
			item.Caption = StringTable.Get(56);
			((IMenuCommandInfo)item).Name = StringTable.Get(57);
			item.IsActive = false;
			subGroup.Add((MenuEntry)MenuEntryConverter.Convert((MenuEntry)MenuEntryFactory.Create(item)));
			item = new ChoiceItem();
			item.Caption = StringTable.Get(58);
			((IMenuCommandInfo)item).Name = StringTable.Get(59);
			item.IsActive = false;
			subGroup.Add((MenuEntry)MenuEntryConverter.Convert((MenuEntry)MenuEntryFactory.Create(item)));
			item = new ChoiceItem();
			item.Caption = StringTable.Get(60);
			((IMenuCommandInfo)item).Name = StringTable.Get(61);
			item.IsActive = false;
			// Of the four sub group items, only this one is built with CreateCommand.
			// ExecuteCommand matches its name to create a B91Action.
			subGroup.Add((MenuEntry)MenuEntryConverter.Convert((MenuEntry)MenuEntryFactory.CreateCommand(StringTable.Get(60), StringTable.Get(9), item)));
			item = new ChoiceItem();
			item.Caption = StringTable.Get(62);
			((IMenuCommandInfo)item).Name = StringTable.Get(63);
			item.IsActive = false;
			subGroup.Add((MenuEntry)MenuEntryConverter.Convert((MenuEntry)MenuEntryFactory.Create(item)));
			// This reads the same entry key as mainGroup, so the plan entry lands in the same
			// group as the first entry.
			ConfigElement planGroup = uiControl.GetEntry(StringTable.Get(51));
			item = new ChoiceItem();
			item.Caption = StringTable.Get(64);
			((IMenuCommandInfo)item).Name = StringTable.Get(65);
			item.IsActive = true;
			// Only this entry carries a binding. It is built from ActionSource.Default and a
			// SizeSpec with fixed numbers.
			item.Binding = new CommandBinding(ActionSource.Default, new SizeSpec(1, 540, 5400002));
			planGroup.Add((MenuEntry)MenuEntryConverter.Convert((MenuEntry)MenuEntryFactory.Create(item)));
			// Five names are registered; the plan entry's name is not among them.
			MenuRegistrar.Register(StringTable.Get(9), StringTable.Get(57), this);
			MenuRegistrar.Register(StringTable.Get(9), StringTable.Get(59), this);
			MenuRegistrar.Register(StringTable.Get(9), StringTable.Get(61), this);
			MenuRegistrar.Register(StringTable.Get(9), StringTable.Get(63), this);
			MenuRegistrar.Register(StringTable.Get(9), StringTable.Get(53), this);
		}
		public static bool IsModuleEnabled()
		{
			return ModuleAvailability.IsEnabled(typeof(MinzdravMainClientModule));
		}
		public override void ExecuteCommand(CommandEventArgs args, CommandContext context)
		{
			string id;
			id = args.GetCommandId();
			if (id == StringTable.Get(9))
			{
				// A null owner sends control to the ChoiceItem branch below.
				NodeInterop.AccountState owner = args.Context as NodeInterop.AccountState;
				string cur = args.GetParameter(StringTable.Get(18)) as string;
				IActionHandler print = null;
				if (owner != null)
				{
					// Class ids other than 538, 542 and 551 leave print null.
					switch (owner.ClassInfo.GetId())
					{
						case 538:
							print = new Lookup.Forms.ItemInfoForm();
							break;
						case 542:
							print = new Browser.RecordBrowserPanel();
							break;
						case 551:
							print = new ColorPicker.Forms.ColorSettingsForm();
							break;
					}
				}
				else if (args.Context is ChoiceItem)
				{
					// This branch runs only when there is no account. Owner stays null here, so
					// Attach below receives null for these handlers.
					ChoiceItem choice = (ChoiceItem)args.Context;
					string name = ((IMenuCommandInfo)choice).Name;
					if (name == StringTable.Get(61))
					{
						print = new B91Action();
					}
					else if (name == StringTable.Get(53))
					{
						// CeAction is given the clicked menu item itself.
						print = new CeAction((ChoiceItem)args.Context);
					}
				}
				if (print != null)
				{
					print.Attach(owner);
					args.NotifyObservers(new CommandEventArgs(StringTable.Get(9), print));
				}
				// SetHandled(false) runs on every path for this command id.
				args.SetHandled(false);
			}
		}
	}
}
