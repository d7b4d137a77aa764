/*
 * Defines the persisted record stored under "FIES.MONITORING_PERIOD_CLOSE_SETTING". Each stored
 * column is reached through a typed accessor that looks it up by name in the base FieldValues
 * collection. Two static methods create or look up such records, either through EntityRecord or
 * through a supplied DataContext. InitializeDefaults seeds a new record's active flag and
 * operation type.
 */
using System;
using System.Runtime.Serialization;
using DataObjects;
using DataAccess;
using EntityFactories;
using KeyFields;
using Fields;
using EnumFields;
using TextFields;
using Schema;
using App.Records;
using App.Tfoms.MedicalTerms;
using CALDANIX.Entities;

namespace MonitoringPeriodClose
{
	[Serializable()]
	public class MonitoringPeriodCloseSettingEntity : PersistentRecord
	{
		public MonitoringPeriodCloseSettingEntity() : base("FIES.MONITORING_PERIOD_CLOSE_SETTING") { }
		/// <summary>
		/// Lets a derived type bind the same fields to a different data name.
		/// </summary>
		protected MonitoringPeriodCloseSettingEntity(string DataName) : base(DataName) { }
		protected MonitoringPeriodCloseSettingEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected MonitoringPeriodCloseSettingEntity(SerializationInfo info, StreamingContext context) : base(info, context) { }
		/// <summary>
		/// Builds a record of this class, so records the base class creates for this definition can
		/// be cast to MonitoringPeriodCloseSettingEntity.
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue) { return new MonitoringPeriodCloseSettingEntity(od, apartment, pkValue); }
		/// <summary>
		/// Passes GetDataName() on, so an empty copy keeps whatever data name this instance was
		/// constructed with.
		/// </summary>
		protected override EntityRecord CreateEmpty() { return new MonitoringPeriodCloseSettingEntity(this.GetDataName()); }

		/// <summary>
		/// Each descriptor string must match the key its accessor reads from FieldValues, or the
		/// lookup fails at run time.
		/// </summary>
		public static readonly FieldDescriptor MonitoringPeriodSettingKey = new FieldDescriptor("MonitoringPeriodSettingID");
		public IdField MonitoringPeriodSetting() { return (IdField)base.FieldValues["MonitoringPeriodSettingID"]; }

		public static readonly FieldDescriptor ItemTypeFilterKey = new FieldDescriptor("ItemTypeFilter");
		public IntegerField ItemTypeFilter() { return (IntegerField)base.FieldValues["ItemTypeFilter"]; }

		public static readonly FieldDescriptor PaymentSourceFilterKey = new FieldDescriptor("PaymentSourceFilter");
		public IntegerField PaymentSourceFilter() { return (IntegerField)base.FieldValues["PaymentSourceFilter"]; }

		public static readonly FieldDescriptor ItemTypeKey = new FieldDescriptor("ItemType");
		public IntegerField ItemType() { return (IntegerField)base.FieldValues["ItemType"]; }

		public static readonly FieldDescriptor PaymentSourceKey = new FieldDescriptor("PaymentSource");
		public IntegerField PaymentSource() { return (IntegerField)base.FieldValues["PaymentSource"]; }

		public static readonly FieldDescriptor IsActiveKey = new FieldDescriptor("IsActive");
		public FlagValue IsActive() { return (FlagValue)base.FieldValues["IsActive"]; }

		/// <summary>
		/// The stored key is spelled "PayListItemsFilterLexem"; the descriptor and the accessor
		/// both use that exact spelling.
		/// </summary>
		public static readonly FieldDescriptor PayListItemsFilterLexemeKey = new FieldDescriptor("PayListItemsFilterLexem");
		public FolderRef PayListItemsFilterLexeme() { return (FolderRef)base.FieldValues["PayListItemsFilterLexem"]; }

		public static readonly FieldDescriptor MathOperationTypeKey = new FieldDescriptor("MathOperationType");
		public StatusField MathOperationType() { return (StatusField)base.FieldValues["MathOperationType"]; }

		public static readonly FieldDescriptor KosguKey = new FieldDescriptor("Kosgu");
		/// <summary>
		/// Unlike the accessors above, this returns the referenced entity taken from the field's
		/// Value rather than the field wrapper.
		/// </summary>
		public KosguEntity Kosgu() { return (KosguEntity)base.FieldValues["Kosgu"].Value; }
		public void SetKosgu(KosguEntity value) { base.FieldValues["Kosgu"].SetValue(value); }

		public static readonly FieldDescriptor MedicalTermsKey = new FieldDescriptor("MedicalTerms");
		public V006MedicalTermsEntity MedicalTerms() { return (V006MedicalTermsEntity)base.FieldValues["MedicalTerms"].Value; }
		public void SetMedicalTerms(V006MedicalTermsEntity value) { base.FieldValues["MedicalTerms"].SetValue(value); }

		public static MonitoringPeriodCloseSettingEntity FindSetting(bool IsTransaction = true, DataContext CP = null)
		{
			// Despite its name, this method calls Create, not Find. Without a context the record
			// comes from EntityRecord.Create; otherwise CP.Create makes it inside that context.
			// IsTransaction is passed through unchanged.
			if (CP == null) return (MonitoringPeriodCloseSettingEntity)EntityRecord.Create("FIES.MONITORING_PERIOD_CLOSE_SETTING", IsTransaction);
			else return (MonitoringPeriodCloseSettingEntity)CP.Create("FIES.MONITORING_PERIOD_CLOSE_SETTING", IsTransaction);
		}

		public static MonitoringPeriodCloseSettingEntity FindSettingByValue(object pkValue, DataContext CP = null)
		{
			// Looks up by primary key, using CP when one is given and EntityRecord otherwise.
			if (CP == null) return (MonitoringPeriodCloseSettingEntity)EntityRecord.Find("FIES.MONITORING_PERIOD_CLOSE_SETTING", pkValue);
			else return (MonitoringPeriodCloseSettingEntity)CP.Find("FIES.MONITORING_PERIOD_CLOSE_SETTING", pkValue);
		}

		protected override void InitializeDefaults()
		{
			base.InitializeDefaults();
			// New records start active.
			IsActive().SetDefaultValue(true);
			// The operation type is assigned 0 with SetValue, unlike the IsActive line, which sets
			// a default.
			MathOperationType().SetValue(0);
		}
	}
}
