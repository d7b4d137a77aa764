/*
 * Maps one row of FIES.MEETING_MEMBER onto a PersistentRecord that keeps its values in the
 * inherited Fields collection under string keys. The constructors and factory overrides follow the
 * same pattern as the other record types here, so the base can create and deserialize this exact
 * type. The id and the three name parts are read-only properties that return the field objects
 * themselves, so callers change them through those objects. Officer instead reads and writes the
 * referenced AccountInfo through Value and SetValue.
 */
using System;
using System.Runtime.Serialization;
using DataObjects;
using DataAccess;
using EntityFactories;
using Schema;
using App.Records;
using KeyFields;
using TextFields;
using Fies.Organizations;

namespace Fies.Meeting.Member {
	#region FIES.MEETING_MEMBER

	#region Класс FIES.MEETING_MEMBER
	
	///<summary>
	///Класс участников заседаний (строки таблицы FIES.MEETING_MEMBER)
	///</summary>
    [Serializable]
    public class MeetingMemberEntity : PersistentRecord
    {

        #region Конструкторы
		
        public MeetingMemberEntity() : base("FIES.MEETING_MEMBER") {}

        protected MeetingMemberEntity(
            string DataName)
            : base(DataName) { }
		
        protected MeetingMemberEntity(
            ObjectDefinition od,
            DataContext apartment,    
            object pkValue) : base(od, apartment, pkValue) { }

        protected MeetingMemberEntity(
            SerializationInfo info,
            StreamingContext context) : 
				base(info, context) { }

        protected override EntityRecord CreateInstance(
                ObjectDefinition a, 
                DataContext b, 
                object c)
        {
            return new MeetingMemberEntity(a, b, c);
        }
		
        protected override EntityRecord CreateEmpty()
        {
            // Passes on base.DataName, so an empty record keeps the table name of the instance it
            // was made from rather than always FIES.MEETING_MEMBER.
            return new MeetingMemberEntity(base.DataName);
        }
		#endregion


        #region Свойства
		#region MemberId(MEETING_MEMBER_ID)
			
        public static readonly FieldDescriptor MemberIdColumn = new FieldDescriptor("MeetingMemberID");
		
        /// <summary>
        /// MEETING_MEMBER_ID
        /// </summary>
        public IdField MemberId
        {
            get {
				return (IdField)Fields["MeetingMemberID"];
            }
        }

		#endregion
		#region LastName(LAST_NAME)
			
        public static readonly FieldDescriptor LastNameColumn = new FieldDescriptor("LastName");
		
        /// <summary>
        /// LAST_NAME
        /// </summary>
        public FolderRef LastName
        {
            get {
				// Each name property indexes Fields with the same string as its descriptor, and
				// the cast throws InvalidCastException if the stored field is of another type.
				return (FolderRef)Fields["LastName"];
            }
        }

		#endregion
		#region FirstName(FIRST_NAME)
			
        public static readonly FieldDescriptor FirstNameColumn = new FieldDescriptor("FirstName");
		
        /// <summary>
        /// FIRST_NAME
        /// </summary>
        public FolderRef FirstName
        {
            get {
				return (FolderRef)Fields["FirstName"];
            }
        }

		#endregion
		#region Patronymic(PATRONYMIC)
			
        public static readonly FieldDescriptor PatronymicColumn = new FieldDescriptor("Patronymic");
		
        /// <summary>
        /// PATRONYMIC
        /// </summary>
        public FolderRef Patronymic
        {
            get {
				return (FolderRef)Fields["Patronymic"];
            }
        }

		#endregion
		#region Officer(MO)
			
        public static readonly FieldDescriptor OfficerColumn = new FieldDescriptor("Mo");
		
		#region Ref
        /// <summary>
        /// MO (поле MO_ID)
        /// </summary>
        public AccountInfo Officer
        {
            get {
				// The key is "Mo", matching OfficerColumn. A null Value comes back as null, while
				// an object of another type makes the cast throw.
				return (AccountInfo)Fields["Mo"].Value;
            }
            set {
                Fields["Mo"].SetValue(value);
			}
        }
		#endregion

		#endregion

		#endregion
    }

	#endregion
	
	#endregion
}
