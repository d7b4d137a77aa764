/*
 * Holds one meeting resolve record stored under "FIES.MEETING_RESOLVE", reading its columns
 * through GetFields() lookups by name, with getters and setters for its linked records.
 * GetKeyCollection turns the record into an ordered composite key. That key starts with a Mo key
 * taken from the linked protocol entry or request, plus a Smo key when the linked protocol's
 * ProtocolValueSource is 1. The values of the paths that PeriodCache returns for this data name
 * follow, then the keys of the subprogram, period section, plan parameter and parameter group. The
 * key is cached in a field and reused until a caller asks for a refresh.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Expessing = PriteTra.Expression;

using EntityFactories;
using Fies.Planning;

namespace MeetingResolveModel
{
    /**
    * Постановление совещания
    **/
    [Serializable()]
    public class MeetingResolveEntity: App.Records.PersistentRecord
    {
        /// <summary>
        /// Cached result of GetKeyCollection, built on the first call and reused until refresh is
        /// passed, so later field changes do not alter it on their own.
        /// </summary>
        CompositeKeys.Lenient.LenientCompositeKey keyCollection;

        /// <summary>
        /// Binds the record to "FIES.MEETING_RESOLVE", the same name GetKeyCollection passes to
        /// PeriodCache.GetPathsByName.
        /// </summary>
        public MeetingResolveEntity(): base("FIES.MEETING_RESOLVE")
        {

        }

        protected MeetingResolveEntity(string DataName): base(DataName)
        {

        }

        protected MeetingResolveEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue): base(od, apartment, pkValue)
        {

        }
        protected MeetingResolveEntity(SerializationInfo info, StreamingContext context): base(info, context)
        {

        }

        /// <summary>
        /// Factory override the base record calls so that loaded rows come back as this type rather
        /// than the base type.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object primaryKey)
        {
            return new MeetingResolveEntity(definition, context, primaryKey);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            // The empty copy keeps this instance's data name, so an instance built with another
            // name through the protected constructor yields copies with that same name.
            return new MeetingResolveEntity(this.GetDataName());
        }

        #region Fields
        /// <summary>
        /// Descriptor names must match the string keys the accessors below pass to GetFields(),
        /// including the "Subprogramm" spelling.
        /// </summary>
        public static readonly Schema.FieldDescriptor MeetingResolveIdKey = new Schema.FieldDescriptor("MeetingResolveID");
        public static readonly Schema.FieldDescriptor ValueKey = new Schema.FieldDescriptor("Value");
        public static readonly Schema.FieldDescriptor OldValueKey = new Schema.FieldDescriptor("OldValue");
        public static readonly Schema.FieldDescriptor RequestInProtocolKey = new Schema.FieldDescriptor("RequestInProtocol");
        public static readonly Schema.FieldDescriptor PlanParameterKey = new Schema.FieldDescriptor("PlanParameter");
        public static readonly Schema.FieldDescriptor SubprogramKey = new Schema.FieldDescriptor("Subprogramm");
        public static readonly Schema.FieldDescriptor MoInProtocolKey = new Schema.FieldDescriptor("MoInProtocol");
        public static readonly Schema.FieldDescriptor ParameterGroupKey = new Schema.FieldDescriptor("ParameterGroup");
        public static readonly Schema.FieldDescriptor PeriodSectionKey = new Schema.FieldDescriptor("PeriodSection");
        public static readonly Schema.FieldDescriptor MeetingProtocolKey = new Schema.FieldDescriptor("MeetingProtocol");
        public static readonly Schema.FieldDescriptor SmoKey = new Schema.FieldDescriptor("Smo");
        #endregion

        #region Properties
        public KeyFields.IdField MeetingResolveId()
        {
            return (KeyFields.IdField)this.GetFields()["MeetingResolveID"];
        }

        /// <summary>
        /// Value and OldValue return the field object itself cast to Amount, not its Value, while
        /// the reference getters below unwrap Value.
        /// </summary>
        public Amount Value()
        {
            return (Amount)this.GetFields()["Value"];
        }

        public Amount OldValue()
        {
            return (Amount)this.GetFields()["OldValue"];
        }

        public Fies.RequestsInProtocol.RequestInProtocolEntity RequestInProtocol()
        {
            return (Fies.RequestsInProtocol.RequestInProtocolEntity)this.GetFields()["RequestInProtocol"].Value;
        }

        public void SetRequestInProtocol(Fies.RequestsInProtocol.RequestInProtocolEntity value)
        {
            this.GetFields()["RequestInProtocol"].SetValue(value);
        }

        public PlanParameters.ParameterDefinition PlanParameter()
        {
            return (PlanParameters.ParameterDefinition)this.GetFields()["PlanParameter"].Value;
        }

        public void SetPlanParameter(PlanParameters.ParameterDefinition value)
        {
            this.GetFields()["PlanParameter"].SetValue(value);
        }

        public Caldanix.Subprogramms.ConfigRow Subprogramm()
        {
            return (Caldanix.Subprogramms.ConfigRow)this.GetFields()["Subprogramm"].Value;
        }

        public void SetSubprogramm(Caldanix.Subprogramms.ConfigRow value)
        {
            this.GetFields()["Subprogramm"].SetValue(value);
        }

        public MoInProtocolModel.MoInProtocolEntity MoInProtocol()
        {
            return (MoInProtocolModel.MoInProtocolEntity)this.GetFields()["MoInProtocol"].Value;
        }

        public void SetMoInProtocol(MoInProtocolModel.MoInProtocolEntity value)
        {
            this.GetFields()["MoInProtocol"].SetValue(value);
        }

        public ParameterGroups.ParameterGroupEntity ParameterGroup()
        {
            return (ParameterGroups.ParameterGroupEntity)this.GetFields()["ParameterGroup"].Value;
        }

        public void SetParameterGroup(ParameterGroups.ParameterGroupEntity value)
        {
            this.GetFields()["ParameterGroup"].SetValue(value);
        }

        public Caldanix.Periods.ConfigEntry PeriodSection()
        {
            return (Caldanix.Periods.ConfigEntry)this.GetFields()["PeriodSection"].Value;
        }

        public void SetPeriodSection(Caldanix.Periods.ConfigEntry value)
        {
            this.GetFields()["PeriodSection"].SetValue(value);
        }

        public InsurerRegistry.InsuranceOrgRef Smo()
        {
            return (InsurerRegistry.InsuranceOrgRef)this.GetFields()["Smo"].Value;
        }

        public void SetSmo(InsurerRegistry.InsuranceOrgRef value)
        {
            this.GetFields()["Smo"].SetValue(value);
        }
        #endregion

        #region Methods
        public CompositeKeys.Lenient.LenientCompositeKey GetKeyCollection(bool refresh = false)
        {
            // Rebuilds when nothing is cached yet or when the caller forces it with refresh.
            if (this.keyCollection == null || refresh)
            {
                List<object> keys = new List<object>();

                // The path map is fetched before the branch, but its entries are appended only
                // after the Mo and Smo slots, in the order the dictionary enumerates them.
                Dictionary<Guid, Expessing.Path> paths = PeriodCache.GetPathsByName("FIES.MEETING_RESOLVE", false, PeriodCache.ItemFlags.Execute);
                // The protocol entry takes precedence over the request, so only one of the two
                // supplies the leading Mo key.
                if(this.MoInProtocol() != null)
                {
                    // Mo and MeetingProtocolOnMo must be set here, because both are dereferenced
                    // without a null check.
                    keys.Add((this.MoInProtocol().Mo() as EntityRecord).PrimaryKey);

                    // With ProtocolValueSource equal to 1 the Smo key becomes the second element,
                    // and a missing Smo still takes the slot as null through the ?. operator.
                    if(this.MoInProtocol().MeetingProtocolOnMo().ProtocolValueSource.AsInt() == 1)
                    {
                        keys.Add((this.Smo() as EntityRecord)?.PrimaryKey);
                    }
                }
                else if(this.RequestInProtocol() != null)
                {
                    // The request path mirrors the protocol-entry path: the Mo key comes through
                    // PlanRequest.GetMo(), and the source flag comes from
                    // MeetingProtocolOnRequest.
                    keys.Add((this.RequestInProtocol().PlanRequest.GetMo() as EntityRecord).PrimaryKey);

                    if (this.RequestInProtocol().MeetingProtocolOnRequest.ProtocolValueSource.AsInt() == 1)
                    {
                        keys.Add((this.Smo() as EntityRecord)?.PrimaryKey);
                    }
                }
                else
                {
                    // With neither link set, a single null fills the leading slot so the path
                    // values start at the same position as in the no-Smo case.
                    keys.Add(null);
                }

                foreach (KeyValuePair<Guid, Expessing.Path> pair in paths)
                {
                    // Each path is evaluated against this record. Entity results are reduced to
                    // their primary key, so the key holds only plain key values, and other values
                    // go in unchanged.
                    object value = this.GetFieldValue(pair.Value);
                    if (value is EntityRecord)
                    {
                        value = (value as EntityRecord).PrimaryKey;
                    }

                    keys.Add(value);
                }

                // Each of the four trailing references adds one slot, null when unset. Example: a
                // protocol entry with ProtocolValueSource 1 and two paths gives 1 + 1 + 2 + 4 = 8
                // elements, any other source gives 7, and no link at all gives 1 + 2 + 4 = 7.
                keys.Add(this.Subprogramm() != null? (this.Subprogramm() as EntityRecord).PrimaryKey : null);
                keys.Add(this.PeriodSection() != null ? (this.PeriodSection() as EntityRecord).PrimaryKey : null);
                keys.Add(this.PlanParameter() != null ? (this.PlanParameter() as EntityRecord).PrimaryKey : null);
                keys.Add(this.ParameterGroup() != null ? (this.ParameterGroup() as EntityRecord).PrimaryKey : null);

                CompositeKeys.Lenient.LenientCompositeKey key = new CompositeKeys.Lenient.LenientCompositeKey();
                key.SetKeys(keys);
                // The cache is replaced only after the new key is fully built.
                this.keyCollection = key;
            }

            return this.keyCollection;
        }
        #endregion
    }
}
