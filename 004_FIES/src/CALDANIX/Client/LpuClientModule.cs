/*
 * Adds two active entries to the main group of the menu configuration and registers this module
 * for seven names, plus one nameless command, under a shared command id. When that command
 * arrives, ExecuteCommand picks a handler object from the class id of the account carried in the
 * event context, and for some classes also from a string parameter. It then attaches the account
 * to the handler and sends it to observers in a new event under the same id. HandleSelection adds
 * one more menu entry when the selected account is also an ActionSource.
 */
using System.Collections;
using Protect_System;
using Contexts;
namespace CALDANIX.Client
{
	internal class LpuClientModule : ClientModuleBase, IClientModule, ILpuModule
	{
		public void BuildMenu(ConfigElement uiControl, Hashtable formParams)
		{
			ConfigElement mainGroup = uiControl.GetEntry(StringTable.Get(51));
			ChoiceItem item = new ChoiceItem();
			item.Caption = StringTable.Get(66);
			((IMenuCommandInfo)item).Name = StringTable.Get(67);
			item.IsActive = true;
			// Each entry is made by the factory and passed through the converter before it is
			// added. The item variable is reused for the second entry only after the first has
			// been added.
			mainGroup.Add((MenuEntry)MenuEntryConverter.Convert((MenuEntry)MenuEntryFactory.Create(item)));
			item = new ChoiceItem();
			item.Caption = StringTable.Get(68);
			((IMenuCommandInfo)item).Name = StringTable.Get(65);
			item.IsActive = true;
			mainGroup.Add((MenuEntry)MenuEntryConverter.Convert((MenuEntry)MenuEntryFactory.Create(item)));
			// These seven registrations share the command id that ExecuteCommand checks. The
			// nameless registration below uses a different id.
			MenuRegistrar.Register(StringTable.Get(9), StringTable.Get(67), this);
			MenuRegistrar.Register(StringTable.Get(9), StringTable.Get(69), this);
			MenuRegistrar.Register(StringTable.Get(9), StringTable.Get(70), this);
			MenuRegistrar.Register(StringTable.Get(9), StringTable.Get(46), this);
			MenuRegistrar.Register(StringTable.Get(9), StringTable.Get(71), this);
			MenuRegistrar.Register(StringTable.Get(9), StringTable.Get(65), this);
			MenuRegistrar.Register(StringTable.Get(9), StringTable.Get(72), this);
			MenuRegistrar.Register(StringTable.Get(73), null, this);
		}
		public static bool IsLpuModuleEnabled()
		{
			return ModuleAvailability.IsEnabled(typeof(LpuClientModule));
		}
		public override void ExecuteCommand(CommandEventArgs args, CommandContext context)
		{
			string id;
			id = args.GetCommandId();
			// Any other command id is ignored, and SetHandled is not called.
			if (id == StringTable.Get(9))
			{
				NodeInterop.AccountState owner = null;
				// A context of any other type leaves owner null, so no handler is created.
				if (args.Context is NodeInterop.AccountState) owner = (NodeInterop.AccountState)args.Context;
				string cur = args.GetParameter(StringTable.Get(18)) as string;
				IActionHandler print = null;
				if (owner != null)
				{
					// Class ids not listed here leave print null, and nothing is sent to
					// observers.
					switch (owner.ClassInfo.GetId())
					{
						case 517:
							print = new CostAllocation.AllocationControl();
							break;
						case 521:
							print = new App.Dialogs.ConfigDialog();
							break;
						case 524:
							print = new ReportForm();
							break;
						// For class 508 the parameter picks the view. One value gives a grid form.
						// Two other values give a tree panel, which starts expanded only for the
						// first of the two. Anything else, including a missing parameter, gives a
						// field list panel.
						case 508:
							if (cur == StringTable.Get(74))
							{
								print = new Ui.ColumnGrid.ColumnGridForm();
							}
							else if (cur == StringTable.Get(75) || cur == StringTable.Get(76))
							{
								ContentTree.TreeBrowserPanel hospital = new ContentTree.TreeBrowserPanel();
								hospital.Expanded = cur == StringTable.Get(75);
								print = hospital;
							}
							else
							{
								print = new RowEditor.FieldListPanel();
							}
							break;
						case 533:
							print = new Ui.ItemGrid.ItemGridForm();
							break;
						case 540:
							if (cur == StringTable.Get(74))
							{
								print = new PlanMonthGrid.PlanMonthView();
							}
							else
							{
								print = new PlanEditor.PlanGridForm();
							}
							break;
					}
				}
				if (print != null)
				{
					print.Attach(owner);
					args.NotifyObservers(new CommandEventArgs(StringTable.Get(9), print));
				}
				// SetHandled(false) is called whether or not a handler was created.
				args.SetHandled(false);
			}
		}
		public void HandleSelection(ConfigElement menu, NodeInterop.AccountState account, string name, SelectionArgs selection)
		{
			// The entry is added only when the account object is also an ActionSource.
			if ((object)account is ActionSource)
			{
				menu.AddEntry((MenuEntry)MenuEntryFactory.CreateEntry(StringTable.Get(77), StringTable.Get(73)), null, null);
			}
		}
	}
}
