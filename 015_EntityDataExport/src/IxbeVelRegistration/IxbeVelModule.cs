/*
 * Plugin module with system code "IxbeVel" that registers all processes and then registers holders
 * for the chat processor and the entity data export. Each holder gets Proxy scope when its feature
 * bit is set and Source scope otherwise, and the default of All gives both of them Proxy.
 */
namespace IxbeVelRegistration
{
	using VCLib.Common;
	using VCLib.Server;
	using IxbeVel.ChatProcessing;
	using EntityDataExport;
	using FeatureFlags;

	public class IxbeVelModule : PluginBase
	{
		private readonly FeatureSet features;

		public IxbeVelModule(ServerStarter starter, FeatureSet features = FeatureSet.All) : base(starter)
		{
			this.features = features;
		}

		public override string SystemCode
		{
			get { return "IxbeVel"; }
		}

		public override void RegisterServices()
		{
			ProcessRegistrar.RegisterAll(ProcessManager);
		}

		public override void RegisterComponents()
		{
			// For example, with features = EntityExportEnabled (2), 2 & 1 = 0 gives chat Source
			// scope, and 2 & 2 = 2 gives export Proxy scope.
			HolderScope mode = (features & FeatureSet.ChatEnabled) == FeatureSet.ChatEnabled ? HolderScope.Proxy : HolderScope.Source;
			ProcessManager.RegisterHolder(new LookupKey(SystemCode, "ChatProcessHolder"), typeof(ChatProcessor), mode);
			mode = (features & FeatureSet.EntityExportEnabled) == FeatureSet.EntityExportEnabled ? HolderScope.Proxy : HolderScope.Source;
			ProcessManager.RegisterHolder(new LookupKey(SystemCode, "EntityDataExportProcessHolder"), typeof(EntityDataExportProcess), mode);
		}

		public override void OnBeforeStart()
		{
		}

		public override void OnAfterStart()
		{
		}

		public override void OnStop()
		{
		}
	}
}
