/*
 * Holds a meeting rule record stored under "FIES.MEETING_RULE" with an ID, a name and a condition
 * text, all read through GetFields() by name. ParsedCondition turns the condition text into an
 * expression lexem with LexemFactory.Parse and keeps the result in a field for later calls.
 */
using System;
using System.Runtime.Serialization;
using Expressing = PriteTra.Expression;

using EntityFactories;

namespace MeetingRuleModel
{
    /**
    * Правило совещаний
    **/
    [Serializable()]
    public class MeetingRuleEntity: App.Records.PersistentRecord
    {
        /// <summary>
        /// Filled by ParsedCondition and never cleared, so editing Condition on the same instance
        /// leaves the earlier parse in place.
        /// </summary>
        private Expressing.Lexem parsedCondition;

        /// <summary>
        /// Binds the record to "FIES.MEETING_RULE", and CreateEmpty copies whatever data name the
        /// instance has.
        /// </summary>
        public MeetingRuleEntity(): base("FIES.MEETING_RULE")
        {

        }

        protected MeetingRuleEntity(string DataName): base(DataName)
        {

        }

        protected MeetingRuleEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue): base(od, apartment, pkValue)
        {

        }
        protected MeetingRuleEntity(SerializationInfo info, StreamingContext context): base(info, context)
        {

        }

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object primaryKey)
        {
            return new MeetingRuleEntity(definition, context, primaryKey);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new MeetingRuleEntity(this.GetDataName());
        }


        #region Fields

        public static readonly Schema.FieldDescriptor MeetingRuleIdKey = new Schema.FieldDescriptor("MeetingRuleID");
        public static readonly Schema.FieldDescriptor NameKey = new Schema.FieldDescriptor("Name");
        public static readonly Schema.FieldDescriptor ConditionKey = new Schema.FieldDescriptor("Condition");
        #endregion

        #region Properties
        public KeyFields.IdField MeetingRuleId()
        {
            return (KeyFields.IdField)this.GetFields()["MeetingRuleID"];
        }

        public TextFields.FolderRef Name()
        {
            return (TextFields.FolderRef)this.GetFields()["Name"];
        }

        /// <summary>
        /// Raw condition text, and the source that ParsedCondition parses.
        /// </summary>
        public TextFields.FolderRef Condition()
        {
            return (TextFields.FolderRef)this.GetFields()["Condition"];
        }
        #endregion

        #region Methods
        public Expressing.Lexem ParsedCondition()
        {
            if(this.parsedCondition != null)
            {
                return this.parsedCondition;
            }

            // An empty condition returns null without caching anything, so the emptiness check
            // runs again on every call until text appears.
            if(this.Condition().IsEmpty())
            {
                return null;
            }

            // The parse result is stored before returning, so later calls skip parsing.
            this.parsedCondition = (Expressing.Lexem)LexemFactory.Parse(this.Condition().GetText());

            return this.parsedCondition;
        }
        #endregion
    }
}
