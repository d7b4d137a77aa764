/*
 * Maps a persistent record for the data object FIES.COEFFICENT_STATINFO holding a SluchCount
 * amount and three references: a CoefficientEntity, a PlanContext period and a Mo account. Like
 * CoefficientEntity, it looks up each field by string key in the base accessor context. SluchCount
 * returns the field object, while the reference fields return the stored Value and are written
 * back through SetValue.
 */
using System;
using System.Runtime.Serialization;


namespace Coefficients
{
	[Serializable]
	public class CoefficientStatInfoEntity : global::App.Records.PersistentRecord
	{
		#region Конструкторы
		
		/// <summary>
		/// Binds a new record to FIES.COEFFICENT_STATINFO; the protected string constructor allows
		/// another data name.
		/// </summary>
		public CoefficientStatInfoEntity() : base("FIES.COEFFICENT_STATINFO") {}
		
		
		protected CoefficientStatInfoEntity(string DataName): base(DataName) {}
		
		protected CoefficientStatInfoEntity(global::DataObjects.ObjectDefinition od, global::DataAccess.DataContext apartment, object pkValue): base(od, apartment, pkValue) {}
		
		protected CoefficientStatInfoEntity(SerializationInfo info, StreamingContext context): base(info, context) {}
		
		/// <summary>
		/// Lets the base factory build loaded records as this type, so the typed accessors stay
		/// available.
		/// </summary>
		protected override global::EntityFactories.EntityRecord CreateInstance(global::DataObjects.ObjectDefinition a, global::DataAccess.DataContext b, object c) { return new CoefficientStatInfoEntity(a, b, c); }
		
        /// <summary>
        /// Keeps the current data name on the empty copy.
        /// </summary>
        protected override global::EntityFactories.EntityRecord CreateEmpty() { return new CoefficientStatInfoEntity(base.GetDataName()); }
        
		#endregion
		#region Свойства
		#region pCoefficentStatinfoID
        
        /// <summary>
        /// The descriptor string must match the key the accessor uses.
        /// </summary>
        public readonly static global::Schema.FieldDescriptor CoefficentStatinfoIdKey = new global::Schema.FieldDescriptor("CoefficentStatinfoID");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::KeyFields.IdField CoefficentStatinfoId()
		{
			return ((global::KeyFields.IdField)(object)base.DataAccessorContext()["CoefficentStatinfoID"]);
		}
		
		#endregion
		#region pSluchCount
        
        public readonly static global::Schema.FieldDescriptor SluchCountKey = new global::Schema.FieldDescriptor("SluchCount");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::Amount SluchCount()
		{
			// Returns the amount field object, so IsNull checks and value changes go through it.
			return ((global::Amount)(object)base.DataAccessorContext()["SluchCount"]);
		}
		
		#endregion
		#region pCoefficient
        
        public readonly static global::Schema.FieldDescriptor CoefficientKey = new global::Schema.FieldDescriptor("Coefficient");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::CoefficientModels.CoefficientEntity Coefficient()
		{
			// Casts the stored Value to CoefficientEntity; the cast throws InvalidCastException if
			// the stored value has another type.
			return ((global::CoefficientModels.CoefficientEntity)(object)base.DataAccessorContext()["Coefficient"].Value);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public void Coefficient(global::CoefficientModels.CoefficientEntity value)
		{
			// Stores the coefficient reference through SetValue on the same key the getter reads.
			base.DataAccessorContext()["Coefficient"].SetValue((object)value);
		}
		
		#endregion
		#region pPlanPeriod
        
        public readonly static global::Schema.FieldDescriptor PlanPeriodKey = new global::Schema.FieldDescriptor("PlanPeriod");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::Fies.PlanPeriods.PlanContext PlanPeriod()
		{
			// Reads the plan period reference; the setter below writes it back through SetValue.
			return ((global::Fies.PlanPeriods.PlanContext)(object)base.DataAccessorContext()["PlanPeriod"].Value);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public void PlanPeriod(global::Fies.PlanPeriods.PlanContext value)
		{
			base.DataAccessorContext()["PlanPeriod"].SetValue((object)value);
		}
		
		#endregion
		#region pMo
        
        public readonly static global::Schema.FieldDescriptor MoKey = new global::Schema.FieldDescriptor("Mo");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::Fies.Organizations.AccountInfo Mo()
		{
			// Reads the Mo reference the same way as the other reference fields.
			return ((global::Fies.Organizations.AccountInfo)(object)base.DataAccessorContext()["Mo"].Value);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public void Mo(global::Fies.Organizations.AccountInfo value)
		{
			base.DataAccessorContext()["Mo"].SetValue((object)value);
		}
		
		#endregion
		#endregion		
	}

}
