/*
 * Persistent reference-book record whose six fields are looked up by string key in the record's
 * field collection. Each typed property casts the entry it finds, and a matching static
 * FieldDescriptor names the same key so code can refer to a field without an instance, as
 * validation errors do. The two factory overrides let the base class create loaded or blank copies
 * of this type.
 */
namespace Staffing.Dictionaries
{
	using System;
	using System.Runtime.Serialization;
	
	/// <summary>
	/// Common base for reference-book entries with a code, a name, validity dates and an edit date,
	/// stored under "CALDANIX.DICTIONARY_BASE".
	/// </summary>
	[Serializable]
	public class DictionaryBaseEntity : App.Records.PersistentRecord
	{
		
		public DictionaryBaseEntity() : 
				base("CALDANIX.DICTIONARY_BASE")
		{
		}
		
		/// <summary>
		/// Lets a subclass store its records under its own data name instead of the default one.
		/// </summary>
		protected DictionaryBaseEntity(string DataName) : 
				base(DataName)
		{
		}
		
		protected DictionaryBaseEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
				base(od, apartment, pkValue)
		{
		}
		
		protected DictionaryBaseEntity(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
		}

		protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
		{
			return new global::Staffing.Dictionaries.DictionaryBaseEntity(od, apartment, pkValue);
		}

		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			// Passing GetDataName() keeps the data name this instance was built with. A subclass
			// that does not override this method and CreateInstance still gets
			// DictionaryBaseEntity objects back.
			return new global::Staffing.Dictionaries.DictionaryBaseEntity(GetDataName());
		}
		/// <summary>
		/// Поле DictionaryBaseID
		/// </summary>
		public KeyFields.IdField DictionaryBaseId
		{
			get
			{
				return ((KeyFields.IdField)(this.GetFields()["DictionaryBaseID"]));
			}
		}
		
		public TextFields.FolderRef Code
		{
			get
			{
				return ((TextFields.FolderRef)(this.GetFields()["Code"]));
			}
		}
		
		public TextFields.FolderRef Name
		{
			get
			{
				return ((TextFields.FolderRef)(this.GetFields()["Name"]));
			}
		}
		
		public TimeFields.DateTimeField DateBegin
		{
			get
			{
				return ((TimeFields.DateTimeField)(this.GetFields()["DateBegin"]));
			}
		}
		
		public TimeFields.DateTimeField DateEnd
		{
			get
			{
				return ((TimeFields.DateTimeField)(this.GetFields()["DateEnd"]));
			}
		}
		
		public TimeFields.DateTimeField EditDate
		{
			get
			{
				return ((TimeFields.DateTimeField)(this.GetFields()["EditDate"]));
			}
		}

		/// <summary>
		/// The descriptor strings must match the keys read by the properties above exactly,
		/// including the upper-case ID in DictionaryBaseID.
		/// </summary>
		public static readonly Schema.FieldDescriptor DictionaryBaseIdKey = new Schema.FieldDescriptor("DictionaryBaseID");
		
		public static readonly Schema.FieldDescriptor CodeKey = new Schema.FieldDescriptor("Code");
		
		public static readonly Schema.FieldDescriptor NameKey = new Schema.FieldDescriptor("Name");
		
		public static readonly Schema.FieldDescriptor DateBeginKey = new Schema.FieldDescriptor("DateBegin");
		
		public static readonly Schema.FieldDescriptor DateEndKey = new Schema.FieldDescriptor("DateEnd");
		
		public static readonly Schema.FieldDescriptor EditDateKey = new Schema.FieldDescriptor("EditDate");
	}
}
