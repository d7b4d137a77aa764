/*
 * Specialises the minutes record for the kind stored as "CALDANIX.MEETING_PROTOCOL_ON_MO". It
 * inherits all base fields, defaults and required-attribute rules and adds one set field. Its
 * factory overrides return this type, so loaded and empty records stay of this kind, and unlike
 * the base it registers the default commands.
 */
using System;
using Commands;
using Contexts;
using DataAccess;
using DataObjects;
using EntityFactories;
using MeetingProtocols;
using Schema;

namespace MeetingProtocolsOnMo
{
    [Serializable]
    public class MeetingProtocolOnMoEntity : MeetingProtocolEntity
    {
        public MeetingProtocolOnMoEntity() : base("CALDANIX.MEETING_PROTOCOL_ON_MO") { }
        protected MeetingProtocolOnMoEntity(string DataName) : base(DataName) { }
        protected MeetingProtocolOnMoEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected MeetingProtocolOnMoEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c) { return new MeetingProtocolOnMoEntity(a, b, c); }
        protected override EntityRecord CreateEmpty() { return new MeetingProtocolOnMoEntity(GetDataName()); }

        public static readonly FieldDescriptor MoInProtocolsField = new FieldDescriptor("MoInProtocols");
        /// <summary>
        /// Looked up by the same name as the descriptor above, so the two must change together.
        /// </summary>
        public PlanValueSmoSet MoInProtocols { get { return (PlanValueSmoSet)GetFields()["MoInProtocols"]; } }

        public override void DefineCommands(CommandBuilder a, EntityRecord b, string c, CommandContext d)
        {
            // Passes this record rather than the b argument.
            RecordBase.DefineDefaultCommands(a, this, c, d);
        }
    }
}
