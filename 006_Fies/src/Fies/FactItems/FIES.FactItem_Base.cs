/*
 * Exposes a FIES.FACT_ITEM persistent record as typed properties over the base record's
 * DataFields. The id, the amounts and the year are returned as field objects themselves. The four
 * reference fields are read through the field's Value and written through SetValue, so callers get
 * the referenced record directly. Static descriptors repeat each field key for code that addresses
 * fields by descriptor.
 */
using System;

namespace Fies.FactItems
{
	[System.Serializable]
	public class FactItemEntity : App.Records.PersistentRecord
	{
		#region Class Constructors
		public FactItemEntity() : base("FIES.FACT_ITEM") {}
		protected FactItemEntity(string DataName) : base(DataName) {}
		protected FactItemEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue){ }
		protected FactItemEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#endregion
		#region Define CreateInstance
		/// <summary>
		/// Wraps a stored row, identified by its object definition, data context and primary key,
		/// as this class rather than the bare base type.
		/// </summary>
		protected override EntityFactories.EntityRecord  CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkVal)
		{
			return (new FactItemEntity(od, apartment, pkVal));
		}
		protected override EntityFactories.EntityRecord  CreateEmpty()
		{
			return (new FactItemEntity(this.GetDataName()));
		}
		#endregion
		#region Properties
		public KeyFields.IdField FactItemId
		{
			get{return ((KeyFields.IdField)this.DataFields["FactItemID"]);}
		}
		/// <summary>
		/// Despite the name, this returns the field object, not its contents; read the amount
		/// through that field's own members.
		/// </summary>
		public Amount Value
		{
			get{return ((Amount)this.DataFields["Value"]);}
		}
		public Fields.IntegerField FactYear
		{
			get{return ((Fields.IntegerField)this.DataFields["FactYear"]);}
		}
		public Amount ValueSum
		{
			get{return ((Amount)this.DataFields["ValueSum"]);}
		}

		/// <summary>
		/// The getter casts the stored value, so a field holding a different type throws
		/// InvalidCastException, while a null value casts to null.
		/// </summary>
		public InsurerRegistry.InsuranceOrgRef Smo
		{
			get{return ((InsurerRegistry.InsuranceOrgRef)this.DataFields["Smo"].Value);}
			set{this.DataFields["Smo"].SetValue(value);}
		}

		public Fies.Organizations.AccountInfo Mo
		{
			get{return ((Fies.Organizations.AccountInfo)this.DataFields["Mo"].Value);}
			set{this.DataFields["Mo"].SetValue(value);}
		}

		public PlanParameters.ParameterDefinition PlanParameter
		{
			get{return ((PlanParameters.ParameterDefinition)this.DataFields["PlanParameter"].Value);}
			set{this.DataFields["PlanParameter"].SetValue(value);}
		}

		public Caldanix.Periods.ConfigEntry PeriodSection
		{
			get{return ((Caldanix.Periods.ConfigEntry)this.DataFields["PeriodSection"].Value);}
			set{this.DataFields["PeriodSection"].SetValue(value);}
		}
		#endregion
		#region Fields
		/// <summary>
		/// Keys here must be spelled as in the getters above, e.g. "FactItemID" with a capital ID
		/// even though the property is FactItemId.
		/// </summary>
		public static readonly Schema.FieldDescriptor FactItemIdField = new Schema.FieldDescriptor("FactItemID");
		public static readonly Schema.FieldDescriptor ValueField = new Schema.FieldDescriptor("Value");
		public static readonly Schema.FieldDescriptor FactYearField = new Schema.FieldDescriptor("FactYear");
		public static readonly Schema.FieldDescriptor ValueSumField = new Schema.FieldDescriptor("ValueSum");
		public static readonly Schema.FieldDescriptor SmoField = new Schema.FieldDescriptor("Smo");
		public static readonly Schema.FieldDescriptor MoField = new Schema.FieldDescriptor("Mo");
		public static readonly Schema.FieldDescriptor PlanParameterField = new Schema.FieldDescriptor("PlanParameter");
		public static readonly Schema.FieldDescriptor PeriodSectionField = new Schema.FieldDescriptor("PeriodSection");
		#endregion
	}
}
