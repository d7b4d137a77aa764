/*
 * Starts the IxbeVel module. It initializes services through ModuleRegistrar and registers
 * XmlExportModule as its client module.
 */
using VCLib.Client;
using EntityDataExport;

namespace IxbeVelClient
{
	public class IxbeVelModuleStarter : IxbeVelModuleBase
	{
		public IxbeVelModuleStarter(ModuleStarter starter) : base(starter)
		{
		}

		public override string ModuleName => "IxbeVel";

		public override void InitializeServices()
		{
			ModuleRegistrar.Initialize(ModuleRegistry);
		}

		public override void RegisterModules()
		{
			// The descriptor pairs ModuleName with the client module name.
			ModuleRegistry.AddClientModule(new ModuleDescriptor(ModuleName, "EntityDataExportClientModule"), typeof(XmlExportModule));
		}

		public override void OnInitialize()
		{
		}

		public override void OnConfigure()
		{
		}

		public override void OnShutdown()
		{
		}
	}
}
