/*
 * Maps one row of FIES.V002_PROFILE onto a persistent record with an integer IDPR, a name, start
 * and end dates, and a regional code and name. Each getter casts the field object held in the
 * inherited _Attributes under its column name and returns the field itself, so callers read and
 * set values through it. The static descriptors at the end carry the same column strings for use
 * in paths. The factory overrides make new and empty instances of this type.
 */
using System;

namespace App.Tfoms.Profile
{
	[Serializable()]
	public class V002ProfileEntity : App.Records.PersistentRecord
	{
		public V002ProfileEntity() : base("FIES.V002_PROFILE")
		{
		}

		protected V002ProfileEntity(string DataName) : base(DataName)
		{
		}

		protected V002ProfileEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected V002ProfileEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext dataContext, object pkValue)
		{
			// Builds the loaded form from the given definition, context and key value, keeping the
			// V002ProfileEntity type.
			return new V002ProfileEntity(definition, dataContext, pkValue);
		}

		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			// Keeps the data name of this instance, so an instance built with another name gets an
			// empty copy bound to that name.
			return new V002ProfileEntity(GetDataName());
		}
		
		/// <summary>
		/// V002_PROFILE.IDPR
		/// </summary>
		public Fields.IntegerField IDPR
		{
			get
			{
				return (Fields.IntegerField)_Attributes["IDPR"];
			}
		}

		/// <summary>
		/// V002_PROFILE.PRNAME
		/// </summary>
		public TextFields.FolderRef PRNAME
		{
			get
			{
				return (TextFields.FolderRef)_Attributes["PRNAME"];
			}
		}

		/// <summary>
		/// V002_PROFILE.DATEBEG
		/// </summary>
		public TimeFields.DateTimeField DATEBEG
		{
			get
			{
				return (TimeFields.DateTimeField)_Attributes["DATEBEG"];
			}
		}

		/// <summary>
		/// V002_PROFILE.DATEEND
		/// </summary>
		public TimeFields.DateTimeField DATEEND
		{
			get
			{
				// DATEBEG and DATEEND are separate field objects; nothing in this record checks
				// that the end falls after the start.
				return (TimeFields.DateTimeField)_Attributes["DATEEND"];
			}
		}

		/// <summary>
		/// V002_PROFILE.RegionalCode
		/// </summary>
		public TextFields.FolderRef RegionalCode
		{
			get
			{
				return (TextFields.FolderRef)_Attributes["RegionalCode"];
			}
		}

		/// <summary>
		/// V002_PROFILE.RegionalName
		/// </summary>
		public TextFields.FolderRef RegionalName
		{
			get
			{
				return (TextFields.FolderRef)_Attributes["RegionalName"];
			}
		}

		/// <summary>
		/// Each descriptor string equals its getter key, including upper case such as PRNAME, even
		/// where the member name is mixed case like PrNameKey.
		/// </summary>
		public static readonly Schema.FieldDescriptor IDPRKey = new Schema.FieldDescriptor("IDPR");
		public static readonly Schema.FieldDescriptor PrNameKey = new Schema.FieldDescriptor("PRNAME");
		public static readonly Schema.FieldDescriptor DateBegKey = new Schema.FieldDescriptor("DATEBEG");
		public static readonly Schema.FieldDescriptor DateEndKey = new Schema.FieldDescriptor("DATEEND");
		public static readonly Schema.FieldDescriptor RegionalCodeKey = new Schema.FieldDescriptor("RegionalCode");
		public static readonly Schema.FieldDescriptor RegionalNameKey = new Schema.FieldDescriptor("RegionalName");
	}
}
