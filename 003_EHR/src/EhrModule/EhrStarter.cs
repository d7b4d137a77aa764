/*
 * Plugin entry point for the EHR subsystem. It identifies itself with the system code "EHR",
 * registers ten holders and handlers with the shared ProcessManager, and hands service
 * registration to EhrServices.ServiceRegistrar. The start and stop hooks have empty bodies, so the
 * plugin's work is only these registrations.
 */
using System;
using VCLib.Common;
using VCLib.Server;
using System.Configuration;

namespace EhrModule
{
	public class EhrStarter : PluginBase
	{
		public EhrStarter(ServerStarter starter)
			: base(starter)
		{

		}

		public override string SystemCode
		{
			get 
			{
				return "EHR";
			}
		}

	    public override void OnAfterStart()
		{
		}

		public override void RegisterComponents()
		{
		    // The returned section object is discarded, so this call matters only for the loading
		    // of the "EHR.Server" configuration section that it triggers.
		    ConfigurationManager.GetSection("EHR.Server");

			ProcessManager.RegisterHolder(Ehr.RefBooks.RefBookLoader.LoadProcessHolder, typeof(Ehr.RefBooks.RefBookLoader));
		    ProcessManager.RegisterHolder(EHR.RusTreeHandlers.EhrRusTreeHandler.Registration, typeof(EHR.RusTreeHandlers.EhrRusTreeHandler));
		    ProcessManager.RegisterHolder(Ehr.RefBooks.Holder.EhrRefBooksHolder.HolderInfo, typeof(Ehr.RefBooks.Holder.EhrRefBooksHolder));
		    ProcessManager.RegisterHolder(EhrReferences.EhrReferenceHolder.HolderInfo, typeof(EhrReferences.EhrReferenceHolder));
		    ProcessManager.RegisterHolder(EhrHandlers.EhrProcessHandler.Registration, typeof(EhrHandlers.EhrProcessHandler));
		    ProcessManager.RegisterHolder(EhrItems.EhrItemsHolder.ItemsHolderKey, typeof(EhrItems.EhrItemsHolder));
		    ProcessManager.RegisterHolder(Ehr.DictionaryScripts.EhrDictionaryScriptCreator.ScriptCreatorRegistration, typeof(Ehr.DictionaryScripts.EhrDictionaryScriptCreator));
		    // This is the one registration that passes HolderScope.Proxy. Every other holder gets
		    // whatever scope the two-argument overload applies.
		    ProcessManager.RegisterHolder(EhrRusMdn366.RusMdn366Holder.HolderKey, typeof(EhrRusMdn366.RusMdn366Holder), HolderScope.Proxy);
		    ProcessManager.RegisterHolder(EHR.DeleteHandlers.DeleteNotifyHandler.Registration, typeof(EHR.DeleteHandlers.DeleteNotifyHandler));
		    ProcessManager.RegisterHolder(Ehr.Integration.EhrSaveNotifyHandler.SaveNotifyRegistration, typeof(Ehr.Integration.EhrSaveNotifyHandler));
		}

	    public override void RegisterServices()
		{
			// Services register against the same ProcessManager instance that RegisterComponents
			// fills with holders.
			EhrServices.ServiceRegistrar.Register(ProcessManager);
		}

		public override void OnBeforeStart()
		{
		}

		public override void OnStop()
		{
		}
	}
}
