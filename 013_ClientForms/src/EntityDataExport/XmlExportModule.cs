/*
 * Runs a client-side XML export of entity data. ExecuteProcess asks the user once for a save path.
 * It stores the path and the collected entity kernel ids on the process, and marks the process to
 * be sent to the server. FinishProcess then writes the byte array from the client output to that
 * path. DefineCommands adds a tool command that starts the process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using VCLib.Client;
using VCLib.Common;
using Entity = EntityFactories.EntityRecord;
using KernelKey = ItemReference;
using CommandCatalog = Commands.CommandBuilder;

namespace EntityDataExport
{
	/// <summary>
	/// Модуль экспорта настроек
	/// </summary>
	class XmlExportModule : ProcessModuleBase, IProcessModule
	{
		override public void ProcessSettings(ClientContext context, Hashtable settings)
		{
		}

		override public List<ProcessDescriptor> GetProcessDescriptors()
		{
			List<ProcessDescriptor> processDescriptors = base.GetProcessDescriptors();

			// This name must match the cases in ExecuteProcess and FinishProcess and the command
			// in DefineCommands.
			processDescriptors.Add(new ProcessDescriptor("EntityDataExportProcess", null));

			return processDescriptors;
		}

		override public void ExecuteProcess(Process process, ProcessOutput clientOutput)
		{
			switch (process.Name)
			{
				case "EntityDataExportProcess":

					// The process is not sent by default. It is set to be sent only after the user
					// confirms the dialog, so cancelling sends nothing.
					process.SendOnServer = false;

					// A flag keyed by process name on the head process means the dialog opens only
					// on the first run under that head. Later runs skip it and stay unsent.
					if (process.GetHeadProcess().GetDataValue(process.Name) == null)
					{
						process.GetHeadProcess().SetDataValue(process.Name, true);

						using (SaveFileDialog saveFileDialog = new SaveFileDialog())
						{
							saveFileDialog.FileName = "Exported.xml";
							saveFileDialog.ValidateNames = false;
							saveFileDialog.DefaultExt = Path.GetExtension(saveFileDialog.FileName);
							saveFileDialog.Filter = string.Format("{0} файл (*.{0})|*.{0}|Все файлы (*.*)|*.*", saveFileDialog.DefaultExt);

							if (saveFileDialog.ShowDialog() == DialogResult.OK)
							{
								// FinishProcess reads this path back to know where to write the
								// result.
								process.SetDataValue("ExportSettingsPath", saveFileDialog.FileName);

								process.SendOnServer = true;

								List<KernelKey> exportedEntityKernelIds = new List<KernelKey>();
								foreach (Entity entity in EntityQuery.GetTopList<Entity>(process, null))
								{
									exportedEntityKernelIds.Add(entity.KernelId);
								}
								// The kernel ids of the top list entities go to the server as the
								// process object.
								process.Object = exportedEntityKernelIds;
							}
						}
					}

					break;

				default:
					base.ExecuteProcess(process, clientOutput);
					break;
			}
		}

		override public void FinishProcess(Process process, ProcessOutput clientOutput)
		{
			switch (process.Name)
			{
				case "EntityDataExportProcess":

					string exportSettingsPath = (string)process.GetDataValue("ExportSettingsPath");

					// A null or empty path means the dialog was cancelled or skipped, so nothing
					// is written.
					if (!string.IsNullOrEmpty(exportSettingsPath))
					{
						// A result that is not a byte array becomes null and is ignored.
						byte[] fileContent = clientOutput[process] as byte[];
						if (fileContent != null)
						{
							// An existing file at the chosen path is overwritten.
							File.WriteAllBytes(exportSettingsPath, fileContent);
						}
					}

					break;

				default:
					base.FinishProcess(process, clientOutput);
					break;
			}
		}

		public void DefineCommands(ClientContext cntx, Entity module, string argument, CommandCatalog commandCatalog)
		{
			cntx.AddProcessCommandToTool(CommandFactory.CreateCommand("Сохранить в xml", "EntityDataExportProcess"), "IxbeVel.Client", "IxbeVel.Client.Resources.Save.ico");
		}
	}
}
