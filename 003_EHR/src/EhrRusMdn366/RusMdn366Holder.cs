/*
 * Holds the records of one entity keyed by a Guid and adds a lookup from smocod code to a single
 * record. StoreState builds that map from the loaded items and keeps the most recently modified
 * record for each code. ResetState drops the map, and FindEntry reads it, also when called through
 * the single registered process.
 */
namespace EhrRusMdn366
{
    using System;
    using System.Collections.Generic;
    using VCLib.Common;
    using EHR.Entities;
    using HolderItem = EntityFactories.EntityRecord;
    
    public class RusMdn366Holder : HolderBase<System.Guid, HolderItem>
    {
        /// <summary>
        /// Maps a smocod value to the record with the latest selfdatetimelastmodified. It is null
        /// until StoreState runs and again after ResetState.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, HolderItem> SmoCodes;
        
        public RusMdn366Holder()
        {
            base.SetPresentationText("");
            this.sName = "EHR.EHR_RUS_MDN366";
        }

        public override global::System.Collections.Generic.List<ProcessDescriptor> GetProcesses()
        {
            global::System.Collections.Generic.List<ProcessDescriptor> _result = base.GetProcesses();
            _result.AddRange(
                    new ProcessDescriptor[] {
                            new ProcessDescriptor("GetEhrRusMdn366ByCodeProcess", null),
                    });
            return _result;
        }

        public override void ExecuteProcess(global::VCLib.Common.Process actionProcess, global::VCLib.Common.ProcessOutput actionOutput)
        {
            // Any other process name is ignored and leaves the output unset.
            if ((actionProcess.Name == "GetEhrRusMdn366ByCodeProcess"))
            {
                string SmoCode = actionProcess.GetParameterValue("SmoCode") as string;
                actionOutput[actionProcess] = this.FindEntry(SmoCode);
            }
        }
        
        protected override AttributeSet CreateFilter()
        {
            AttributeSet _result = base.CreateFilter();
            // Adds the id field to the attributes the base requests.
            _result.Add(ExpressionType.IdField);
            return _result;
        }
        
        protected override System.Guid GetKey(HolderItem entity)
        {
            // Items are keyed by the Guid of their EHR value.
            return ((AttributeValue)(entity)).GetEHR().GuidValue();
        }
        
        protected override void StoreState(System.Collections.Generic.Dictionary<string, object> staticItems)
        {
            base.StoreState(staticItems);

            // The map is built locally and assigned once at the end, so the field only ever holds
            // a complete map.
            System.Collections.Generic.Dictionary<string, HolderItem> tmpvariable = new System.Collections.Generic.Dictionary<string, HolderItem>();
            foreach (HolderItem item in this.GetItems())
            {
                string moCode = ((AttributeValue)(item)).Getsmocod().Value;
                HolderItem smo;
                if (tmpvariable.TryGetValue(moCode, out smo))
                {
                    // A record replaces the stored one only when its modification time is strictly
                    // later; of two records with equal times, the one read first stays.
                    if ((((AttributeValue)(smo)).Getselfdatetimelastmodified().Value < ((AttributeValue)(item)).Getselfdatetimelastmodified().Value))
                    {
                        tmpvariable[moCode] = item;
                    }
                }
                else
                {
                    tmpvariable.Add(moCode, item);
                }
            }
            this.SmoCodes = tmpvariable;
        }
        
        protected override void ResetState()
        {
            base.ResetState();
            this.SmoCodes = null;
        }
        
        public HolderItem FindEntry(string SmoCode)
        {
            // Takes the writer lock, so lookups run one at a time. Returns null when the map is
            // not built or the code is absent.
            this.DoWriterLock();
            try
            {
                HolderItem obj;
                if (((this.SmoCodes != null) 
                            && this.SmoCodes.TryGetValue(SmoCode, out obj)))
                {
                    return obj;
                }
                else
                {
                    return null;
                }
            }
            finally {
                this.ReleaseWriterLock();
            }
        }

        public static readonly LookupKey HolderKey = new LookupKey("EHR", "EHR_RUS_MDN366_Holder");
    }
}
