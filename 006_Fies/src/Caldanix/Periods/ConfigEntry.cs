/*
 * Gives typed access to one period-section row. Each property looks up its column by name in
 * base.Row and casts the stored field object to the matching field type. The factory overrides let
 * the base record create loaded or empty copies of this same class. New records get Periods set to
 * 0.
 */
using System;
using System.Runtime.Serialization;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using EnumFields;
using Fields;
using KeyFields;
using Schema;
using TextFields;
using TimeFields;

namespace Caldanix.Periods {
    /// <summary>
    /// Persistent record for one row of CALDANIX.PERIOD_SECTION. Sections nest through
    /// ParentSection and PeriodSections.
    /// </summary>
    [Serializable()]
    public class ConfigEntry : PersistentRecord {
        /// <summary>
        /// New records bind to the CALDANIX.PERIOD_SECTION data name. The protected string overload
        /// lets CreateEmpty reuse whatever name the current instance carries.
        /// </summary>
        public ConfigEntry() : base("CALDANIX.PERIOD_SECTION") {}

        protected ConfigEntry(string DataName) : base (DataName) {}

        /// <summary>
        /// CreateInstance uses this to build a record for a given definition, context and primary
        /// key value.
        /// </summary>
        protected ConfigEntry(ObjectDefinition od, DataContext apartment, object pkValue) : base (od, apartment, pkValue) {
        }

        /// <summary>
        /// Required by the [Serializable] attribute so that deserialization restores state through
        /// the base record.
        /// </summary>
        protected ConfigEntry(SerializationInfo info, StreamingContext context) : base (info, context) {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c) {
            return new ConfigEntry(a, b, c);
        }

        protected override EntityRecord CreateEmpty() {
            // Passing GetDataName rather than the literal keeps an empty copy on the same data
            // name as this instance.
            return new ConfigEntry(base.GetDataName());
        }

        #region Column fields
        public readonly static FieldDescriptor PeriodSectionIdKey = new FieldDescriptor("PeriodSectionID");

        public readonly static FieldDescriptor DateBeginKey = new FieldDescriptor("DateBegin");

        public readonly static FieldDescriptor DateEndKey = new FieldDescriptor("DateEnd");

        public readonly static FieldDescriptor NameKey = new FieldDescriptor("Name");

        public readonly static FieldDescriptor PriorityKey = new FieldDescriptor("Priority");

        public readonly static FieldDescriptor PeriodAliasKey = new FieldDescriptor("PeriodAlias");

        public readonly static FieldDescriptor PeriodsKey = new FieldDescriptor("Periods");

        /// <summary>
        /// The column is named PeriodSection, while the property that reads it is ParentSection, so
        /// lookups must use this string, not the property name.
        /// </summary>
        public readonly static FieldDescriptor ParentSectionKey = new FieldDescriptor("PeriodSection");

        public readonly static FieldDescriptor PeriodSectionsKey = new FieldDescriptor("PeriodSections");

        public IdField PeriodSectionId {
            get {
                // The (object) cast means a column holding another field type throws
                // InvalidCastException here at run time, not at compile time.
                return (IdField)(object)(base.Row["PeriodSectionID"]);
            }
        }

        public DateTimeField DateBegin {
            get {
                return (DateTimeField)(object)(base.Row["DateBegin"]);
            }
        }

        public DateTimeField DateEnd {
            get {
                return (DateTimeField)(object)(base.Row["DateEnd"]);
            }
        }

        public FolderRef Name {
            get {
                return (FolderRef)(object)(base.Row["Name"]);
            }
        }

        public IntegerField Priority {
            get {
                return (IntegerField)(object)(base.Row["Priority"]);
            }
        }

        public FolderRef PeriodAlias {
            get {
                return (FolderRef)(object)(base.Row["PeriodAlias"]);
            }
        }

        public StatusField Periods {
            get {
                return (StatusField)(object)(base.Row["Periods"]);
            }
        }

        public ConfigEntry ParentSection {
            get {
                // Unlike the other properties, this returns the field's Value cast to ConfigEntry
                // rather than the field object itself.
                return (ConfigEntry)(object)(base.Row["PeriodSection"].Value);
            }
            set {
                // Assignment goes through SetValue on the field instead of replacing the field in
                // the row.
                base.Row["PeriodSection"].SetValue((object)value);
            }
        }

        public PlanValueSmoSet PeriodSections {
            get {
                return (PlanValueSmoSet)(object)(base.Row["PeriodSections"]);
            }
        }
        #endregion

        protected override void InitializeDefaults() {
            // Base defaults run first, so the later Periods value of 0 is what a new record starts
            // with.
            base.InitializeDefaults();
            this.Periods.SetValue(0);
        }
    }
}
