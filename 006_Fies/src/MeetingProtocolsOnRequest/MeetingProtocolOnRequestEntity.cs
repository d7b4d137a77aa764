/*
 * Specialises the minutes record for the kind stored as "CALDANIX.MEETING_PROTOCOL_ON_REQUEST". It
 * keeps the base fields, defaults and required-attribute rules and adds a set of requests. The
 * factory overrides return this type, so loaded and empty copies keep this kind. Commands are the
 * defaults, which the base kind leaves empty.
 */
using System;
using Commands;
using Contexts;
using DataAccess;
using DataObjects;
using EntityFactories;
using MeetingProtocols;
using Schema;

namespace MeetingProtocolsOnRequest
{
    [Serializable]
    public class MeetingProtocolOnRequestEntity : MeetingProtocolEntity
    {
        public MeetingProtocolOnRequestEntity() : base("CALDANIX.MEETING_PROTOCOL_ON_REQUEST") { }
        protected MeetingProtocolOnRequestEntity(string DataName) : base(DataName) { }
        protected MeetingProtocolOnRequestEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected MeetingProtocolOnRequestEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c) { return new MeetingProtocolOnRequestEntity(a, b, c); }
        protected override EntityRecord CreateEmpty() { return new MeetingProtocolOnRequestEntity(GetDataName()); }

        public static readonly FieldDescriptor RequestsInProtocolField = new FieldDescriptor("RequestsInProtocol");
        /// <summary>
        /// The indexer key must match the descriptor name, or the field is not found.
        /// </summary>
        public PlanValueSmoSet RequestsInProtocol { get { return (PlanValueSmoSet)GetFields()["RequestsInProtocol"]; } }

        public override void DefineCommands(CommandBuilder a, EntityRecord b, string c, CommandContext d)
        {
            // Registers the defaults for this record itself, ignoring the b argument.
            RecordBase.DefineDefaultCommands(a, this, c, d);
        }
    }
}
