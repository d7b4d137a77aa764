 /*
  * Binds a persistent record type to the CALDANIX.WEB_STATISTICS_PATH table, with columns
  * WebPathsID, Icon, NameEn, NameRu, Route and WebStatisticsPathRoles. Construction hooks let the
  * base class create typed instances and empty copies bound to the same table name. Each column is
  * reachable through a static FieldDescriptor and through a property that casts the matching entry
  * of base.Columns.
  */
 using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;

using System.Xml.Serialization;


namespace WebStatistics
{
	/// <summary>
	/// Represents a row of the 'CALDANIX.WEB_STATISTICS_PATH' table.<br />
	/// </summary>

	[Serializable]
	public class WebStatisticsPathEntity : App.Records.PersistentRecord
	{
		/// <summary>
		/// The parameterless constructor ties every new record to the CALDANIX.WEB_STATISTICS_PATH
		/// table.
		/// </summary>
		public WebStatisticsPathEntity() : base("CALDANIX.WEB_STATISTICS_PATH") {}
		
		protected WebStatisticsPathEntity(string DataName) : base(DataName) {}
		
		protected WebStatisticsPathEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue) {}
		
		protected WebStatisticsPathEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}

		protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, 
			DataAccess.DataContext apartment, 
			object pkValue)
		{
			// Keeps records built by the base typed as WebStatisticsPathEntity, so the typed
			// column properties stay available on them.
			return new WebStatisticsPathEntity(od, apartment, pkValue);
		}
		
		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			// Reuses this record's DataName, so the empty copy targets the same table.
			return new WebStatisticsPathEntity(base.DataName);
		}
		
		
		public static readonly Schema.FieldDescriptor WebPathsID = new Schema.FieldDescriptor("WebPathsID");
		/// <summary>
		/// Unlike the ID columns of the other two record types, this one is read as a
		/// Fields.IntegerField and not as a KeyFields.IdField.
		/// </summary>
		public Fields.IntegerField WebPathsID_Column
		{
			get { return (Fields.IntegerField)base.Columns["WebPathsID"]; }
		}
		public static readonly Schema.FieldDescriptor Icon = new Schema.FieldDescriptor("Icon");
		public TextFields.FolderRef Icon_Column
		{
			get { return (TextFields.FolderRef)base.Columns["Icon"]; }
		}
		public static readonly Schema.FieldDescriptor NameEn = new Schema.FieldDescriptor("NameEn");
		public TextFields.FolderRef NameEn_Column
		{
			get { return (TextFields.FolderRef)base.Columns["NameEn"]; }
		}
		public static readonly Schema.FieldDescriptor NameRu = new Schema.FieldDescriptor("NameRu");
		public TextFields.FolderRef NameRu_Column
		{
			get { return (TextFields.FolderRef)base.Columns["NameRu"]; }
		}
		public static readonly Schema.FieldDescriptor Route = new Schema.FieldDescriptor("Route");
		public TextFields.FolderRef Route_Column
		{
			get { return (TextFields.FolderRef)base.Columns["Route"]; }
		}
		public static readonly Schema.FieldDescriptor WebStatisticsPathRoles = new Schema.FieldDescriptor("WebStatisticsPathRoles");
		/// <summary>
		/// Unlike every other column here, this entry is cast to PlanValueSmoSet rather than to a
		/// type from a Fields namespace, and the cast throws InvalidCastException if the stored
		/// column is of another type.
		/// </summary>
		public PlanValueSmoSet WebStatisticsPathRoles_Column
		{
			get { return (PlanValueSmoSet)base.Columns["WebStatisticsPathRoles"]; }
		}
		
	}
}
