/*
 * Defines the persistent meeting-minutes record. Each field is declared twice: once as a static
 * descriptor naming the column, and once as an accessor that looks the field up by that same name
 * in the record's field collection. A new record gets defaults when it is initialized: a generated
 * number, the same number as text in the protocol number, today's synced date, a cleared apply
 * flag and the value source from current program settings. The apply flag becomes required only in
 * apply and detail contexts. Derived kinds reuse all of this through the protected constructors
 * and factory overrides.
 */
using System;
using App.Records;
using App.Settings;
using AppConfiguration;
using Commands;
using Contexts;
using DataAccess;
using DataObjects;
using EntityFactories;
using EnumFields;
using Fields;
using Fies.PlanPeriods;
using KeyFields;
using NumberGeneration;
using Schema;
using TextFields;
using TimeFields;

namespace MeetingProtocols
{
    /// <summary>
    /// Persistent minutes record stored under the data name "CALDANIX.MEETING_PROTOCOL". Derived
    /// kinds pass their own data name through the protected string constructor.
    /// </summary>
    [Serializable]
    public class MeetingProtocolEntity : PersistentRecord
    {
        public MeetingProtocolEntity() : base("CALDANIX.MEETING_PROTOCOL") { }
        protected MeetingProtocolEntity(string DataName) : base(DataName) { }
        /// <summary>
        /// Builds a record bound to an object definition and data context for the given primary key
        /// value; CreateInstance routes through here.
        /// </summary>
        protected MeetingProtocolEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected MeetingProtocolEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c) { return new MeetingProtocolEntity(a, b, c); }
        /// <summary>
        /// Passes the current data name rather than the literal, so an empty copy keeps whatever
        /// name this record was built with.
        /// </summary>
        protected override EntityRecord CreateEmpty() { return new MeetingProtocolEntity(GetDataName()); }

        public static readonly FieldDescriptor MeetingProtocolIdField = new FieldDescriptor("MeetingProtocolID");
        /// <summary>
        /// The lookup string must match the descriptor's name above; renaming one without the other
        /// makes the indexer miss the field.
        /// </summary>
        public IdField MeetingProtocolId { get { return (IdField)GetFields()["MeetingProtocolID"]; } }

        public static readonly FieldDescriptor NumberField = new FieldDescriptor("Number");
        public IntegerField Number { get { return (IntegerField)GetFields()["Number"]; } }

        public static readonly FieldDescriptor MeetingDateField = new FieldDescriptor("MeetingDate");
        public DateTimeField MeetingDate { get { return (DateTimeField)GetFields()["MeetingDate"]; } }

        public static readonly FieldDescriptor IsApplyField = new FieldDescriptor("IsApply");
        public FlagValue IsApply { get { return (FlagValue)GetFields()["IsApply"]; } }

        public static readonly FieldDescriptor ProtocolNumberField = new FieldDescriptor("ProtocolNumber");
        public FolderRef ProtocolNumber { get { return (FolderRef)GetFields()["ProtocolNumber"]; } }

        public static readonly FieldDescriptor ProtocolValueSourceField = new FieldDescriptor("ProtocolValueSource");
        public StatusField ProtocolValueSource { get { return (StatusField)GetFields()["ProtocolValueSource"]; } }

        public static readonly FieldDescriptor PlanPeriodField = new FieldDescriptor("PlanPeriod");
        /// <summary>
        /// Unlike the other accessors, this unwraps the field's Value as a PlanContext and allows
        /// setting it, so callers work with the period itself rather than the field object.
        /// </summary>
        public PlanContext PlanPeriod { get { return (PlanContext)GetFields()["PlanPeriod"].Value; } set { GetFields()["PlanPeriod"].Value = value; } }

        public static readonly FieldDescriptor ProtocolMembersField = new FieldDescriptor("ProtocolMembers");
        public PlanValueSmoSet ProtocolMembers { get { return (PlanValueSmoSet)GetFields()["ProtocolMembers"]; } }

        public static readonly FieldDescriptor MeetingResolvesField = new FieldDescriptor("MeetingResolves");
        public PlanValueSmoSet MeetingResolves { get { return (PlanValueSmoSet)GetFields()["MeetingResolves"]; } }

        public static readonly FieldDescriptor ProtocolRequestResultsField = new FieldDescriptor("ProtocolRequestResults");
        public PlanValueSmoSet ProtocolRequestResults { get { return (PlanValueSmoSet)GetFields()["ProtocolRequestResults"]; } }

        public static readonly FieldDescriptor MeetingExcludeRulesField = new FieldDescriptor("MeetingExcludeRules");
        public PlanValueSmoSet MeetingExcludeRules { get { return (PlanValueSmoSet)GetFields()["MeetingExcludeRules"]; } }

        protected override void InitializeDefaults()
        {
            base.InitializeDefaults();
            // The literal base data name is passed, so derived kinds built through the string
            // constructor also draw their numbers under this name.
            Number.Value = NumberGenerator.GenerateNumberByName("CALDANIX.MEETING_PROTOCOL", "Number");
            // Must follow the Number assignment; for example a generated 42 gives the protocol
            // number the text "42".
            ProtocolNumber.Value = Number.Value.ToString();
            // Keeps only the date part of the synced time, so the time of day is zero.
            MeetingDate.Value = ConfigDefaults.GetSyncedTime().Date;
            IsApply.Value = false;
            ProtocolValueSource.Value = ProgramSettingsHolder.Instance.CurrentSettings.ProtocolValueSource().Value;
        }

        public override AttributeSet GetRequiredAttributes(AttributeContext a)
        {
            AttributeSet b = base.GetRequiredAttributes(a);
            // In every other context the base set is returned unchanged, and the apply flag is not
            // required.
            if (a is ApplyContext || a is DetailAttribute)
            {
                b.AddRequired(IsApplyField);
            }
            return b;
        }
        /// <summary>
        /// Adds no commands at this level; the derived kinds override it to register the defaults.
        /// </summary>
        public override void DefineCommands(CommandBuilder a, EntityRecord b, string c, CommandContext d)
        {
        }
    }
}
