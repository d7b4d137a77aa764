/*
 * Gives typed access to one plan-limit-type row, looking up each column by name in base.Row. It
 * uses the same factory pattern as the other records: CreateInstance builds a record loaded for a
 * key, and CreateEmpty builds a blank one on this instance's data name. All properties are getters
 * only.
 */
using System;
using System.Runtime.Serialization;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fields;
using KeyFields;
using Schema;
using TextFields;

namespace Caldanix.PlanLimits {
    /// <summary>
    /// Persistent record for one row of CALDANIX.PLAN_LIMIT_TYPE. It has no Initialize override, so
    /// no field gets a default here.
    /// </summary>
    [Serializable()]
    public class ExpressionRow : PersistentRecord {
        /// <summary>
        /// New records bind to CALDANIX.PLAN_LIMIT_TYPE. Subclasses can pass another name through
        /// the protected overload.
        /// </summary>
        public ExpressionRow() : base("CALDANIX.PLAN_LIMIT_TYPE") {}

        protected ExpressionRow(string DataName) : base (DataName) {}

        protected ExpressionRow(ObjectDefinition od, DataContext apartment, object pkValue) : base (od, apartment, pkValue) {
        }

        protected ExpressionRow(SerializationInfo info, StreamingContext context) : base (info, context) {
        }

        /// <summary>
        /// The base record calls this override to produce a loaded instance of this class for a
        /// definition, context and key.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c) {
            return new ExpressionRow(a, b, c);
        }

        protected override EntityRecord CreateEmpty() {
            // Keeps the empty copy on the same data name as this instance rather than the literal
            // table name.
            return new ExpressionRow(base.GetDataName());
        }

        #region Column fields
        /// <summary>
        /// Static descriptors carry the same column names that the properties pass to base.Row, so
        /// both must change together when a column is renamed.
        /// </summary>
        public readonly static FieldDescriptor PlanLimitTypeIdKey = new FieldDescriptor("PlanLimitTypeID");

        public readonly static FieldDescriptor NameKey = new FieldDescriptor("Name");

        public readonly static FieldDescriptor LimitColorKey = new FieldDescriptor("LimitColor");

        public readonly static FieldDescriptor UserErrorTextKey = new FieldDescriptor("UserErrorText");

        public readonly static FieldDescriptor DisplayOrderKey = new FieldDescriptor("DisplayOrder");

        public readonly static FieldDescriptor TypeAliasKey = new FieldDescriptor("TypeAlias");

        public IdField PlanLimitTypeId {
            get {
                return (IdField)(object)(base.Row["PlanLimitTypeID"]);
            }
        }

        public FolderRef Name {
            get {
                return (FolderRef)(object)(base.Row["Name"]);
            }
        }

        /// <summary>
        /// LimitColor is stored as an integer field. The cast fails at run time if the column holds
        /// another field type.
        /// </summary>
        public IntegerField LimitColor {
            get {
                return (IntegerField)(object)(base.Row["LimitColor"]);
            }
        }

        public FolderRef UserErrorText {
            get {
                return (FolderRef)(object)(base.Row["UserErrorText"]);
            }
        }

        public IntegerField DisplayOrder {
            get {
                return (IntegerField)(object)(base.Row["DisplayOrder"]);
            }
        }

        /// <summary>
        /// There is no setter, so callers change the value through the returned field object.
        /// </summary>
        public FolderRef TypeAlias {
            get {
                return (FolderRef)(object)(base.Row["TypeAlias"]);
            }
        }
        #endregion
    }
}
