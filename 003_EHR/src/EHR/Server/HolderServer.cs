using System.Collections.Generic;
using System.Linq;
using EHR.Entities;
using VCLib.Common;

namespace EHR.Server
{
    /// <summary>
    /// The holder of the EHR providers on the server (the reference book versions,
    /// EHR.EHR_RUS_REF_BOOKS) by key. It follows the writes of the providers: the copy of a saved
    /// provider is taken over once its save is committed, so until then it holds the stored one.
    /// </summary>
    public abstract class HolderServer : DictionaryHolder<string, IEhrProvider>
    {
        private static HolderServer instance;

        /// <summary>The data object of the providers.</summary>
        protected string sName = "EHR.EHR_RUS_REF_BOOKS";

        protected HolderServer()
        {
            instance = this;
        }

        /// <summary>The provider holder of the server.</summary>
        public static HolderServer GetInstance()
        {
            return instance;
        }

        /// <summary>The attributes read with the providers.</summary>
        protected virtual AttributeSet CreateFilter()
        {
            return new AttributeSet();
        }

        public override List<ProcessDescriptor> GetSubscriptions()
        {
            List<ProcessDescriptor> subscriptions = base.GetSubscriptions();
            subscriptions.Add(new ProcessDescriptor("KERNEL_SAVE", sName));
            return subscriptions;
        }

        protected override void StoreState(Dictionary<string, object> state)
        {
            var query = new DataQuery(sName);
            query.SetAttributes(CreateFilter());
            state["Providers"] = query.Execute().OfType<IEhrProvider>().ToList();
        }

        protected override void RestoreState(Dictionary<string, object> state)
        {
            DoWriterLock();
            try
            {
                innerHashtable.Clear();
                foreach (IEhrProvider provider in (List<IEhrProvider>)state["Providers"])
                    innerHashtable[provider.GetKey()] = provider;
            }
            finally
            {
                ReleaseWriterLock();
            }
        }

        public override void HandleStage(ActionMode stage, Process process, ProcessOutput output)
        {
            var provider = process.Object as IEhrProvider;
            if (stage != ActionMode.AfterCommit || provider == null)
                return;
            DoWriterLock();
            try
            {
                innerHashtable[provider.GetKey()] = provider;
            }
            finally
            {
                ReleaseWriterLock();
            }
        }
    }
}
