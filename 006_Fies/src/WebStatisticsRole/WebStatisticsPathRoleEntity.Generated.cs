 /*
  * Binds a persistent record type to the CALDANIX.WEB_STATISTICS_PATH_ROLE table, whose rows
  * reference a WebStatisticsPathEntity and a Roles value. Unlike the other record types, the two
  * non-key columns are exposed as _Value properties. These read and write the value held in the
  * column instead of returning the column object, and their getters cast that value to the
  * expected type.
  */
 using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;

using System.Xml.Serialization;


namespace WebStatisticsRole
{
	/// <summary>
	/// Represents a row of the 'CALDANIX.WEB_STATISTICS_PATH_ROLE' table.<br />
	/// </summary>

	[Serializable]
	public class WebStatisticsPathRoleEntity : App.Records.PersistentRecord
	{
		/// <summary>
		/// The parameterless constructor ties every new record to the
		/// CALDANIX.WEB_STATISTICS_PATH_ROLE table.
		/// </summary>
		public WebStatisticsPathRoleEntity() : base("CALDANIX.WEB_STATISTICS_PATH_ROLE") {}
		
		protected WebStatisticsPathRoleEntity(string DataName) : base(DataName) {}
		
		protected WebStatisticsPathRoleEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue) {}
		
		protected WebStatisticsPathRoleEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}

		protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, 
			DataAccess.DataContext apartment, 
			object pkValue)
		{
			return new WebStatisticsPathRoleEntity(od, apartment, pkValue);
		}
		
		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			return new WebStatisticsPathRoleEntity(base.DataName);
		}
		
		
		public static readonly Schema.FieldDescriptor WebStatisticsPathRoleID = new Schema.FieldDescriptor("WebStatisticsPathRoleID");
		public KeyFields.IdField WebStatisticsPathRoleID_Column
		{
			get { return (KeyFields.IdField)base.Columns["WebStatisticsPathRoleID"]; }
		}
		public static readonly Schema.FieldDescriptor WebStatisticsPath = new Schema.FieldDescriptor("WebStatisticsPath");
		/// <summary>
		/// Returns the referenced path record itself, not its column, and the cast throws
		/// InvalidCastException if the column holds some other object.
		/// </summary>
		public WebStatistics.WebStatisticsPathEntity WebStatisticsPath_Value
		{
			get { return (WebStatistics.WebStatisticsPathEntity)base.Columns["WebStatisticsPath"].Value; }
			// Stores the record through the column's SetValue, and the getter above reads it back
			// from Value.
			set { base.Columns["WebStatisticsPath"].SetValue(value); }
		}
		public static readonly Schema.FieldDescriptor Roles = new Schema.FieldDescriptor("Roles");
		public TextFields.FolderRef Roles_Value
		{
			// The value held in Roles must be a TextFields.FolderRef or null, or this getter
			// throws InvalidCastException, while the setter below only accepts that type.
			get { return (TextFields.FolderRef)base.Columns["Roles"].Value; }
			set { base.Columns["Roles"].SetValue(value); }
		}
		
	}
}
