/*
 * Maps a persistent record for the data object FIES.COEFFICIENT and exposes its columns as typed
 * field objects looked up by string key in the base record's accessor context. Scalar accessors
 * return the field object itself, so callers read or change it through that object. Reference
 * accessors return the stored Value and have paired setters. InitializeDefaults seeds a new
 * record, Validate checks which value fields must be filled for the chosen type and mode, and two
 * methods parse the stored formula texts into cached Lexem objects.
 */
using System;
using System.Runtime.Serialization;
using System.Data;


namespace CoefficientModels
{
	[Serializable]
	public class CoefficientEntity : global::App.Records.PersistentRecord
	{
		#region Конструкторы
		
		/// <summary>
		/// Binds a new record to the data object name FIES.COEFFICIENT; the protected string
		/// constructor lets a derived type bind to another name.
		/// </summary>
		public CoefficientEntity() : base("FIES.COEFFICIENT") {}
		
		
		protected CoefficientEntity(string DataName): base(DataName) {}
		
		/// <summary>
		/// Loads a record for a given object definition, data context and primary key value;
		/// CreateInstance routes the base factory through here.
		/// </summary>
		protected CoefficientEntity(global::DataObjects.ObjectDefinition od, global::DataAccess.DataContext apartment, object pkValue): base(od, apartment, pkValue) {}
		
		/// <summary>
		/// Deserialization constructor needed by the Serializable pattern; it passes the stream
		/// state straight to the base record.
		/// </summary>
		protected CoefficientEntity(SerializationInfo info, StreamingContext context): base(info, context) {}
		
		/// <summary>
		/// Factory hook the base record calls to build loaded records; returning CoefficientEntity
		/// keeps the typed accessors and the Validate override on those records.
		/// </summary>
		protected override global::EntityFactories.EntityRecord CreateInstance(global::DataObjects.ObjectDefinition a, global::DataAccess.DataContext b, object c) { return new CoefficientEntity(a, b, c); }
		
        /// <summary>
        /// Passes the current data name on, so an empty copy of a record bound to another name
        /// stays bound to that name.
        /// </summary>
        protected override global::EntityFactories.EntityRecord CreateEmpty() { return new CoefficientEntity(base.GetDataName()); }
        
		#endregion
		#region Свойства
		#region pCoefficientID
        
        /// <summary>
        /// Each ...Key descriptor holds the same string its accessor looks up, and Validate passes
        /// these descriptors to AddError to attach an error to a field. A renamed column must
        /// change both strings.
        /// </summary>
        public readonly static global::Schema.FieldDescriptor CoefficientIdKey = new global::Schema.FieldDescriptor("CoefficientID");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::KeyFields.IdField CoefficientId()
		{
			// Returns the field object rather than a plain value, so it can be tested with IsNull
			// or changed with SetValue. The cast throws InvalidCastException if the stored field
			// has another type.
			return ((global::KeyFields.IdField)(object)base.DataAccessorContext()["CoefficientID"]);
		}
		
		#endregion
		#region pCoefficientValue
        
        public readonly static global::Schema.FieldDescriptor CoefficientValueKey = new global::Schema.FieldDescriptor("CoefficientValue");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::Amount CoefficientValue()
		{
			return ((global::Amount)(object)base.DataAccessorContext()["CoefficientValue"]);
		}
		
		#endregion
		#region pCustomLexem
        
        public readonly static global::Schema.FieldDescriptor CustomLexemKey = new global::Schema.FieldDescriptor("CustomLexem");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::TextFields.FolderRef CustomLexem()
		{
			return ((global::TextFields.FolderRef)(object)base.DataAccessorContext()["CustomLexem"]);
		}
		
		#endregion
		#region pPercentValue
        
        public readonly static global::Schema.FieldDescriptor PercentValueKey = new global::Schema.FieldDescriptor("PercentValue");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::Amount PercentValue()
		{
			return ((global::Amount)(object)base.DataAccessorContext()["PercentValue"]);
		}
		
		#endregion
		#region pRoundingAmount
        
        public readonly static global::Schema.FieldDescriptor RoundingAmountKey = new global::Schema.FieldDescriptor("RoundingAmount");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::Fields.IntegerField RoundingAmount()
		{
			return ((global::Fields.IntegerField)(object)base.DataAccessorContext()["RoundingAmount"]);
		}
		
		#endregion
		#region pIsCalc
        
        public readonly static global::Schema.FieldDescriptor IsCalcKey = new global::Schema.FieldDescriptor("IsCalc");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::FlagValue IsCalc()
		{
			return ((global::FlagValue)(object)base.DataAccessorContext()["IsCalc"]);
		}
		
		#endregion
		#region pName
        
        public readonly static global::Schema.FieldDescriptor NameKey = new global::Schema.FieldDescriptor("Name");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::TextFields.FolderRef Name()
		{
			return ((global::TextFields.FolderRef)(object)base.DataAccessorContext()["Name"]);
		}
		
		#endregion
		#region pDateBegin
        
        public readonly static global::Schema.FieldDescriptor DateBeginKey = new global::Schema.FieldDescriptor("DateBegin");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::TimeFields.DateTimeField DateBegin()
		{
			return ((global::TimeFields.DateTimeField)(object)base.DataAccessorContext()["DateBegin"]);
		}
		
		#endregion
		#region pDateEnd
        
        public readonly static global::Schema.FieldDescriptor DateEndKey = new global::Schema.FieldDescriptor("DateEnd");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::TimeFields.DateTimeField DateEnd()
		{
			return ((global::TimeFields.DateTimeField)(object)base.DataAccessorContext()["DateEnd"]);
		}
		
		#endregion
		#region pCalcValue
        
        public readonly static global::Schema.FieldDescriptor CalcValueKey = new global::Schema.FieldDescriptor("CalcValue");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::TextFields.FolderRef CalcValue()
		{
			return ((global::TextFields.FolderRef)(object)base.DataAccessorContext()["CalcValue"]);
		}
		
		#endregion
		#region pCoefficientType
        
        public readonly static global::Schema.FieldDescriptor CoefficientTypeKey = new global::Schema.FieldDescriptor("CoefficientType");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::EnumFields.StatusField CoefficientType()
		{
			return ((global::EnumFields.StatusField)(object)base.DataAccessorContext()["CoefficientType"]);
		}
		
		#endregion
		#region pCalcType
        
        public readonly static global::Schema.FieldDescriptor CalcTypeKey = new global::Schema.FieldDescriptor("CalcType");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::EnumFields.StatusField CalcType()
		{
			return ((global::EnumFields.StatusField)(object)base.DataAccessorContext()["CalcType"]);
		}
		
		#endregion
		#region pMo
        
        public readonly static global::Schema.FieldDescriptor MoKey = new global::Schema.FieldDescriptor("Mo");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::Fies.Organizations.AccountInfo Mo()
		{
			// Reference fields are read through Value and cast to the entity type; the setter
			// below writes back through SetValue on the same key.
			return ((global::Fies.Organizations.AccountInfo)(object)base.DataAccessorContext()["Mo"].Value);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public void Mo(global::Fies.Organizations.AccountInfo value)
		{
			base.DataAccessorContext()["Mo"].SetValue((object)value);
		}
		
		#endregion
		#region pCoefficientLexem
        
        public readonly static global::Schema.FieldDescriptor CoefficientLexemKey = new global::Schema.FieldDescriptor("CoefficientLexem");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::Fies.CoefficientLexems.CoefficientLexemEntity CoefficientLexem()
		{
			return ((global::Fies.CoefficientLexems.CoefficientLexemEntity)(object)base.DataAccessorContext()["CoefficientLexem"].Value);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public void CoefficientLexem(global::Fies.CoefficientLexems.CoefficientLexemEntity value)
		{
			base.DataAccessorContext()["CoefficientLexem"].SetValue((object)value);
		}
		
		#endregion
		#region pAgeGroup
        
        public readonly static global::Schema.FieldDescriptor AgeGroupKey = new global::Schema.FieldDescriptor("AgeGroup");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::Fies.AgeGroup.AgeGroupEntity AgeGroup()
		{
			return ((global::Fies.AgeGroup.AgeGroupEntity)(object)base.DataAccessorContext()["AgeGroup"].Value);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public void AgeGroup(global::Fies.AgeGroup.AgeGroupEntity value)
		{
			base.DataAccessorContext()["AgeGroup"].SetValue((object)value);
		}
		
		#endregion
		#region pCoefficentStatinfos
        
        public readonly static global::Schema.FieldDescriptor CoefficentStatinfosKey = new global::Schema.FieldDescriptor("CoefficentStatinfos");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::PlanValueSmoSet CoefficentStatinfos()
		{
			return ((global::PlanValueSmoSet)(object)base.DataAccessorContext()["CoefficentStatinfos"]);
		}
		
		#endregion
		#region pCoefficientSubitems
        
        public readonly static global::Schema.FieldDescriptor CoefficientSubitemsKey = new global::Schema.FieldDescriptor("CoefficientSubitems");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::PlanValueSmoSet CoefficientSubitems()
		{
			return ((global::PlanValueSmoSet)(object)base.DataAccessorContext()["CoefficientSubitems"]);
		}
		
		#endregion
		#region pStatGroupLevels
        
        public readonly static global::Schema.FieldDescriptor StatGroupLevelsKey = new global::Schema.FieldDescriptor("StatGroupLevels");


		[global::System.Runtime.CompilerServices.SpecialName]
		public global::EnumFields.StatusField StatGroupLevels()
		{
			return ((global::EnumFields.StatusField)(object)base.DataAccessorContext()["StatGroupLevels"]);
		}
		
		#endregion
		#endregion
		#region Методы
        /// <summary>
        /// Runs the base defaults first, then seeds the type and mode fields, so Validate sees
        /// non-null CalcType and IsCalc on a fresh record.
        /// </summary>
        protected override void InitializeDefaults()
		{
			base.InitializeDefaults();
		
			this.CoefficientType().SetValue(0);
			this.IsCalc().SetValue(false);
			// A new coefficient starts with a rounding setting of 2; the other seeded fields start
			// at 0 or false.
			this.RoundingAmount().SetValue(2);
			this.CalcType().SetValue(0);
			this.StatGroupLevels().SetValue(0);
		}

		protected override global::RuleSet Validate(global::RoleContext context)
		{
			global::RuleSet error = base.Validate(context);
			// PercentValue is required only when CalcType is set and CoefficientType is 1. With
			// the seeded CalcType of 0, a new record changed to CoefficientType 1 but left without
			// PercentValue gets this error.
			if(!((global::ItemFlags)this.CalcType()).IsNull() && this.CoefficientType().AsInt() == 1 && ((global::ItemFlags)this.PercentValue()).IsNull())
			{
				error.AddError((global::EntityFactories.EntityRecord)this, (global::ExpressionType)PercentValueKey, "Обязательное поле");
			}
			// When IsCalc is true, the formula text in CalcValue must not be empty.
			if(!((global::ItemFlags)this.IsCalc()).IsNull() && this.IsCalc().IsTrue() && this.CalcValue().IsEmpty())
			{
				error.AddError((global::EntityFactories.EntityRecord)this, (global::ExpressionType)CalcValueKey, "Обязательное поле");
			}
			// When IsCalc is set but false, CoefficientValue must be filled. Since the default is
			// false, a new record saved without a CoefficientValue fails here.
			if(!((global::ItemFlags)this.IsCalc()).IsNull() && !this.IsCalc().IsTrue() && ((global::ItemFlags)this.CoefficientValue()).IsNull())
			{
				error.AddError((global::EntityFactories.EntityRecord)this, (global::ExpressionType)CoefficientValueKey, "Обязательное поле");
			}
			// Returns the base rule set with any of the three field errors added; a null IsCalc
			// skips both IsCalc checks.
			return error;
		}
        /// <summary>
        /// Возвращает формульное выражение для коэффициента
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public PriteTra.Expression.Lexem GetCustomLexem()
        {
            // Once parsed, later calls return the stored Lexem without reading the CustomLexem
            // text again.
            if (_CustomLexem != null)
                return _CustomLexem;
            // Empty text gives null and stores nothing, so the text is checked again on the next
            // call.
            if (CustomLexem().IsEmpty())
                return null;
            // Parses the stored text with LexemFactory and keeps the result for later calls.
            _CustomLexem = global::LexemFactory.Parse(CustomLexem().GetText());
            return _CustomLexem;
        } private PriteTra.Expression.Lexem _CustomLexem;
        
        /// <summary>
        /// Возвращает расчетное формульное выражение
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        public PriteTra.Expression.Lexem GetCalcValueLexem()
        {
            // Same caching as GetCustomLexem, applied to the CalcValue text that Validate requires
            // when IsCalc is true.
            if (_CalcLexem != null)
                return _CalcLexem;
            if (CalcValue().IsEmpty())
                return null;

            // Parsed only when the text is non-empty; the result is kept for later calls.
            _CalcLexem = global::LexemFactory.Parse(CalcValue().GetText());
            return _CalcLexem;
        } private PriteTra.Expression.Lexem _CalcLexem;
		#endregion
    }
}
