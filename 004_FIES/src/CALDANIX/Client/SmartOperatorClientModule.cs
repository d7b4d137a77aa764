/*
 * Registers this module for a single command. When that command runs, it shows a modal operator
 * dialog and opens the account the user picked, either in a new window or in the current one.
 * Other command ids go to the base implementation.
 */
using System.Collections;
using Protect_System;
using Contexts;
using System;
using System.Windows.Forms;
namespace CALDANIX.Client
{
	internal class SmartOperatorClientModule : ClientModuleBase, IClientModule
	{
		public void BuildMenu(ConfigElement uiControl, Hashtable formParams)
		{
			// Unregistering before registering makes each BuildMenu call register the command
			// afresh.
			MenuRegistrar.Unregister(StringTable.Get(78), null);
			MenuRegistrar.Register(StringTable.Get(78), null, this);
		}
		public static bool IsSmartOperatorEnabled()
		{
			return ModuleAvailability.IsEnabled(typeof(SmartOperatorClientModule));
		}
		public override void ExecuteCommand(CommandEventArgs args, CommandContext context)
		{
			if (args.GetCommandId() == StringTable.Get(78))
			{
				args.SetHandled(false);
				// The using block disposes the dialog after it closes, whatever the result.
				using (OperatorDialog adtForm = new OperatorDialog())
				{
					if (adtForm.ShowDialog() == DialogResult.OK)
					{
						NodeInterop.AccountState pData = adtForm.GetSelectedAccount();
						ChoiceItem start = new ChoiceItem();
						((IMenuCommandInfo)start).Name = pData.GetName();
						start.IsActive = true;
						string relativeReference = adtForm.GetReference();
						// The reference is set only when the dialog returns a non-empty string;
						// otherwise the item keeps its default.
						if (!String.IsNullOrEmpty(relativeReference))
						{
							((IMenuCommandInfo)start).Reference = relativeReference;
						}
						if (adtForm.OpensInNewWindow())
						{
							WindowManager.OpenNew(start);
						}
						else
						{
							WindowManager.Open(start);
						}
					}
				}
			}
			else base.ExecuteCommand(args, context);
		}
	}
}
