using System;
using VCLib.Common;
using VCLib.Server;
using System.Configuration;

namespace EhrModule
{
	public class EhrStarter : PluginBase
	{
		public EhrStarter(ServiceStarter starter)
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

		/// <summary>
		/// Loading the EHR.Server section first makes configuration errors surface before any type
		/// is registered.
		/// </summary>
		public override void RegisterComponents()
		{
		    ConfigurationManager.GetSection("EHR.Server");

			// Each registration binds a key to its handler or holder type, so every key must be
			// unique within the logger.
			Logger.SetTypeCode(Ehr.RefBooks.RefBookLoader.LoadProcessHolder, typeof(Ehr.RefBooks.RefBookLoader));
		    Logger.SetTypeCode(EHR.RusTreeHandlers.EhrRusTreeHandler.Registration, typeof(EHR.RusTreeHandlers.EhrRusTreeHandler));
		    Logger.SetTypeCode(Ehr.RefBooks.Holder.EhrRefBooksHolder.HolderInfo, typeof(Ehr.RefBooks.Holder.EhrRefBooksHolder));
		    Logger.SetTypeCode(EhrReferences.EhrReferenceHolder.HolderInfo, typeof(EhrReferences.EhrReferenceHolder));
		    Logger.SetTypeCode(EhrHandlers.EhrProcessHandler.Registration, typeof(EhrHandlers.EhrProcessHandler));
		    Logger.SetTypeCode(EhrItems.EhrItemsHolder.ItemsHolderKey, typeof(EhrItems.EhrItemsHolder));
		    Logger.SetTypeCode(Ehr.DictionaryScripts.EhrDictionaryScriptCreator.ScriptCreatorRegistration, typeof(Ehr.DictionaryScripts.EhrDictionaryScriptCreator));
		    // The RusMdn366 holder alone is registered lazily, so its load is deferred rather than
		    // made at startup.
		    Logger.SetHolderTypeCode(EhrRusMdn366.RusMdn366Holder.HolderKey, typeof(EhrRusMdn366.RusMdn366Holder), HolderLoadMode.Lazy);
		    Logger.SetTypeCode(EHR.DeleteHandlers.DeleteNotifyHandler.Registration, typeof(EHR.DeleteHandlers.DeleteNotifyHandler));
		    Logger.SetTypeCode(Ehr.Integration.EhrSaveNotifyHandler.SaveNotifyRegistration, typeof(Ehr.Integration.EhrSaveNotifyHandler));
		}

	    public override void RegisterServices()
		{
			EhrServices.ServiceRegistrar.Register(Logger);
		}

		public override void OnBeforeStart()
		{
		}

		public override void OnStop()
		{
		}
	}
}
