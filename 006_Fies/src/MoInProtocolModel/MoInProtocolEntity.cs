/*
 * Holds one entry of a meeting protocol stored under "FIES.MO_IN_PROTOCOL", tying a Mo account
 * record to a protocol on Mo and to the set of meeting resolves recorded for it.
 * MeetingResolveEntity.GetKeyCollection reads Mo() and MeetingProtocolOnMo() from this record to
 * fill its leading key slots. Both must therefore be set whenever a resolve links to this entry.
 */
using Expressing = PriteTra.Expression;
using System;
using System.Runtime.Serialization;

using EntityFactories;


namespace MoInProtocolModel
{
    /**
    * Объект управления в протоколе
    **/
    [Serializable()]
    public class MoInProtocolEntity: App.Records.PersistentRecord
    {
        /// <summary>
        /// Binds the record to "FIES.MO_IN_PROTOCOL", and CreateEmpty below copies whatever data
        /// name the instance has.
        /// </summary>
        public MoInProtocolEntity(): base("FIES.MO_IN_PROTOCOL")
        {

        }

        protected MoInProtocolEntity(string DataName): base(DataName)
        {

        }

        protected MoInProtocolEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue): base(od, apartment, pkValue)
        {

        }
        protected MoInProtocolEntity(SerializationInfo info, StreamingContext context): base(info, context)
        {

        }

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object primaryKey)
        {
            return new MoInProtocolEntity(definition, context, primaryKey);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new MoInProtocolEntity(this.GetDataName());
        }

        #region Fields
        public static readonly Schema.FieldDescriptor MoInProtocolIdKey = new Schema.FieldDescriptor("MoInProtocolID");
        public static readonly Schema.FieldDescriptor MeetingProtocolOnMoKey = new Schema.FieldDescriptor("MeetingProtocolOnMo");
        public static readonly Schema.FieldDescriptor MoKey = new Schema.FieldDescriptor("Mo");
        public static readonly Schema.FieldDescriptor MeetingResolvesKey = new Schema.FieldDescriptor("MeetingResolves");
        #endregion

        #region Properties
        public KeyFields.IdField MoInProtocolId()
        {
            return (KeyFields.IdField)this.GetFields()["MoInProtocolID"];
        }

        /// <summary>
        /// Its ProtocolValueSource decides whether a linked resolve adds a Smo slot to its
        /// composite key.
        /// </summary>
        public MeetingProtocolsOnMo.MeetingProtocolOnMoEntity MeetingProtocolOnMo()
        {
            return (MeetingProtocolsOnMo.MeetingProtocolOnMoEntity)this.GetFields()["MeetingProtocolOnMo"].Value;
        }

        public void SetMeetingProtocolOnMo(MeetingProtocolsOnMo.MeetingProtocolOnMoEntity value)
        {
            this.GetFields()["MeetingProtocolOnMo"].SetValue(value);
        }

        /// <summary>
        /// The primary key of this account becomes the first slot of each linked resolve's
        /// composite key.
        /// </summary>
        public Fies.Organizations.AccountInfo Mo()
        {
            return (Fies.Organizations.AccountInfo)this.GetFields()["Mo"].Value;
        }

        public void SetMo(Fies.Organizations.AccountInfo value)
        {
            this.GetFields()["Mo"].SetValue(value);
        }

        /// <summary>
        /// Returns the field object itself cast to PlanValueSmoSet, unlike the reference getters
        /// that unwrap Value, and no setter is defined for it.
        /// </summary>
        public PlanValueSmoSet MeetingResolves()
        {
            return (PlanValueSmoSet)this.GetFields()["MeetingResolves"];
        }
        #endregion
    }
}
