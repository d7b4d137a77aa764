/*
 * Maps one row of the FIES.MEETING_EXCLUDE_RULE table onto a PersistentRecord that keeps its
 * values in the inherited Fields collection under string keys. The constructors and the two
 * factory overrides let the base create and deserialize instances of this exact type. Each
 * property wraps one Fields entry. RuleId returns the field object itself, while Protocol and Rule
 * read and write the referenced entity through Value and SetValue.
 */
using System;
using System.Runtime.Serialization;
using DataObjects;
using DataAccess;
using EntityFactories;
using Schema;
using App.Records;
using KeyFields;
using MeetingProtocols;
using MeetingRuleModel;

namespace Fies.Meeting.ExcludeRule {
	#region FIES.MEETING_EXCLUDE_RULE

	#region Класс FIES.MEETING_EXCLUDE_RULE
	
	///<summary>
	///Класс талонов на исключение (строки таблицы FIES.MEETING_EXCLUDE_RULE)
	///</summary>
    [Serializable]
    public class MeetingExcludeRuleEntity : PersistentRecord
    {

        #region Конструкторы
		
        /// <summary>
        /// The parameterless constructor fixes the table name, and the protected overloads only
        /// pass their arguments on to the base.
        /// </summary>
        public MeetingExcludeRuleEntity() : base("FIES.MEETING_EXCLUDE_RULE") {}

        protected MeetingExcludeRuleEntity(
            string DataName)
            : base(DataName) { }
		
        protected MeetingExcludeRuleEntity(
            ObjectDefinition od,
            DataContext apartment,    
            object pkValue) : base(od, apartment, pkValue) { }

        protected MeetingExcludeRuleEntity(
            SerializationInfo info,
            StreamingContext context) : 
				base(info, context) { }

        protected override EntityRecord CreateInstance(
                ObjectDefinition a, 
                DataContext b, 
                object c)
        {
            // Returning this type instead of a plain base record keeps instances built through
            // this override typed as MeetingExcludeRuleEntity, so the Protocol and Rule properties
            // stay reachable.
            return new MeetingExcludeRuleEntity(a, b, c);
        }
		
        protected override EntityRecord CreateEmpty()
        {
            // Reusing base.DataName instead of the table name literal means an empty copy keeps
            // whatever name the source instance was built with.
            return new MeetingExcludeRuleEntity(base.DataName);
        }
		#endregion


        #region Свойства
		#region RuleId(MEETING_EXCLUDE_RULE_ID)
			
        public static readonly FieldDescriptor RuleIdColumn = new FieldDescriptor("MeetingExcludeRuleID");
		
        /// <summary>
        /// MEETING_EXCLUDE_RULE_ID
        /// </summary>
        public IdField RuleId
        {
            get {
				return (IdField)Fields["MeetingExcludeRuleID"];
            }
        }

		#endregion
		#region Protocol(MEETING_PROTOCOL)
			
        public static readonly FieldDescriptor ProtocolColumn = new FieldDescriptor("MeetingProtocol");
		
		#region Ref
        /// <summary>
        /// MEETING_PROTOCOL (поле MEETING_PROTOCOL_ID)
        /// </summary>
        public MeetingProtocolEntity Protocol
        {
            get {
				return (MeetingProtocolEntity)Fields["MeetingProtocol"].Value;
            }
            set {
                Fields["MeetingProtocol"].SetValue(value);
			}
        }
		#endregion

		#endregion
		#region Rule(MEETING_RULE)
			
        public static readonly FieldDescriptor RuleColumn = new FieldDescriptor("MeetingRule");
		
		#region Ref
        /// <summary>
        /// MEETING_RULE (поле MEETING_RULE_ID)
        /// </summary>
        public MeetingRuleEntity Rule
        {
            get {
				return (MeetingRuleEntity)Fields["MeetingRule"].Value;
            }
            set {
                Fields["MeetingRule"].SetValue(value);
			}
        }
		#endregion

		#endregion

		#endregion
    }

	#endregion
	
	#endregion
}
