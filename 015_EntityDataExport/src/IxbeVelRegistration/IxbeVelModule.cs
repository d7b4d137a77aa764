namespace IxbeVelRegistration
{
	using VCLib.Common;
	using IxbeVel.ChatProcessing;
	using EntityDataExport;
	using FeatureFlags;

	public class IxbeVelModule : ModuleBase
	{
		private readonly FeatureSet features;

		/// <summary>
		/// Defaults to All, which turns on both chat and entity export.
		/// </summary>
		public IxbeVelModule(ModuleStarter starter, FeatureSet features = FeatureSet.All) : base(starter)
		{
			this.features = features;
		}

		public override string ModuleName()
		{
			return "IxbeVel";
		}

		public override void RegisterProcesses()
		{
			ProcessRegistrar.RegisterAll(ProcessManager);
		}

		public override void RegisterHolders()
		{
			// Each flag that is set registers its holder as Proxy; a cleared flag registers it as
			// Source.
			HolderScope mode = (features & FeatureSet.ChatEnabled) == FeatureSet.ChatEnabled ? HolderScope.Proxy : HolderScope.Source;
			ProcessManager.RegisterHolder(new ProcessHolder(ModuleName(), "ChatProcessHolder"), typeof(ChatProcessor), mode);
			mode = (features & FeatureSet.EntityExportEnabled) == FeatureSet.EntityExportEnabled ? HolderScope.Proxy : HolderScope.Source;
			ProcessManager.RegisterHolder(new ProcessHolder(ModuleName(), "EntityDataExportProcessHolder"), typeof(EntityDataExportProcess), mode);
		}

		public override void OnInitialized()
		{
		}

		public override void OnStarted()
		{
		}

		public override void OnStopped()
		{
		}
	}
}
