/*
 * Maps one row of the FIES.PLAN_SECTION data object to a typed record. Static descriptors name
 * each stored column, and accessor methods fetch the matching field from the base record's field
 * collection by the same string and cast it to its concrete field type. The two factory overrides
 * hand the base class new instances of this type. InitializeDefaults seeds two status fields after
 * the base defaults, and the SectionPath pair converts between the SectionCodePath text column and
 * a parsed expression path.
 */
namespace PlanSections {
    using System;
    using System.Runtime.Serialization;
    
    
    [Serializable()]
    public class PlanItem : App.Records.PersistentRecord {
        
        /// <summary>
        /// Each descriptor's string must match the key its accessor below uses. The accessors look
        /// fields up by literal string rather than through these descriptors, so renaming a column
        /// means changing both.
        /// </summary>
        public static readonly Schema.FieldDescriptor PlanSectionIdKey = new Schema.FieldDescriptor("PlanSectionID");

        public static readonly Schema.FieldDescriptor DateBeginKey = new Schema.FieldDescriptor("DateBegin");

        public static readonly Schema.FieldDescriptor DateEndKey = new Schema.FieldDescriptor("DateEnd");

        public static readonly Schema.FieldDescriptor NameKey = new Schema.FieldDescriptor("Name");

        public static readonly Schema.FieldDescriptor SectionLevelKey = new Schema.FieldDescriptor("SectionLevel");

        public static readonly Schema.FieldDescriptor SectionAliasKey = new Schema.FieldDescriptor("SectionAlias");

        public static readonly Schema.FieldDescriptor SectionCodePathKey = new Schema.FieldDescriptor("SectionCodePath");

        public static readonly Schema.FieldDescriptor SectionDependencyFilterKey = new Schema.FieldDescriptor("SectionDependencyFilter");

        public static readonly Schema.FieldDescriptor MoAttributesKey = new Schema.FieldDescriptor("MoAttributes");

        public static readonly Schema.FieldDescriptor SectionDependTypeKey = new Schema.FieldDescriptor("SectionDependType");

        public static readonly Schema.FieldDescriptor VisibilityFlagsKey = new Schema.FieldDescriptor("VisibilityFlags");

        public static readonly Schema.FieldDescriptor EntitiesKey = new Schema.FieldDescriptor("Entities");

        public static readonly Schema.FieldDescriptor PlanParametrSectionsKey = new Schema.FieldDescriptor("PlanParametrSections");
        
        /// <summary>
        /// Binds new records to FIES.PLAN_SECTION, while the protected string constructor lets a
        /// subclass bind a different data name.
        /// </summary>
        public PlanItem() : 
                base("FIES.PLAN_SECTION") {
        }
        
        protected PlanItem(string DataName) : 
                base(DataName) {
        }
        
        protected PlanItem(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, 
                object pkValue) : 
                base(od, apartment, pkValue) {
        }
        
        protected PlanItem(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) {
            // Returns this concrete type, so records built from a definition, apartment and key
            // are PlanItem instances rather than plain base records.
            return new PlanItem(od, apartment, pkValue);
        }
        
        protected override EntityFactories.EntityRecord CreateEmpty() {
            // Reuses this instance's data name instead of the fixed FIES.PLAN_SECTION, so an empty
            // copy of a record made through the string constructor keeps that name.
            return new PlanItem(this.GetDataName());
        }

        
        public KeyFields.IdField PlanSectionId() {
            // The cast throws InvalidCastException if the field stored under this key has another
            // type, and the other accessors follow the same rule.
            return ((KeyFields.IdField)(this.GetFields()["PlanSectionID"]));
        }
        
        public TimeFields.DateTimeField DateBegin() {
            return ((TimeFields.DateTimeField)(this.GetFields()["DateBegin"]));
        }
        
        public TimeFields.DateTimeField DateEnd() {
            return ((TimeFields.DateTimeField)(this.GetFields()["DateEnd"]));
        }
        
        public TextFields.FolderRef SectionName() {
            return ((TextFields.FolderRef)(this.GetFields()["Name"]));
        }
        
        public Fields.IntegerField SectionLevel() {
            return ((Fields.IntegerField)(this.GetFields()["SectionLevel"]));
        }
        
        public TextFields.FolderRef SectionAlias() {
            return ((TextFields.FolderRef)(this.GetFields()["SectionAlias"]));
        }
        
        public TextFields.FolderRef SectionCodePath() {
            return ((TextFields.FolderRef)(this.GetFields()["SectionCodePath"]));
        }
        
        public TextFields.FolderRef SectionDependencyFilter() {
            return ((TextFields.FolderRef)(this.GetFields()["SectionDependencyFilter"]));
        }
        
        public TextFields.FolderRef MoAttributes() {
            return ((TextFields.FolderRef)(this.GetFields()["MoAttributes"]));
        }
        
        public EnumFields.StatusField SectionDependType() {
            return ((EnumFields.StatusField)(this.GetFields()["SectionDependType"]));
        }
        
        public EnumFields.StatusField VisibilityFlags() {
            return ((EnumFields.StatusField)(this.GetFields()["VisibilityFlags"]));
        }
        
        public ExtraField Entities() {
            // Unlike the neighbouring accessors, this one casts the field's Value rather than the
            // field itself, and its setter overload writes through SetValue.
            return ((ExtraField)(this.GetFields()["Entities"].Value));
        }
        
        public void Entities(ExtraField value) {
            this.GetFields()["Entities"].SetValue(value);
        }
        
        public PlanValueSmoSet PlanParametrSections() {
            return ((PlanValueSmoSet)(this.GetFields()["PlanParametrSections"]));
        }
        
        protected override void InitializeDefaults() {
            // Base defaults run first so they cannot replace the two assignments below, and a
            // fresh record starts with SectionDependType 0 and VisibilityFlags 15.
            base.InitializeDefaults();
            this.SectionDependType().SetValue(0);
            this.VisibilityFlags().SetValue(15);
        }
        
        public global::PriteTra.Expression.Path SectionPath() {
            // A null SectionCodePath yields null instead of a parse of empty text. Otherwise the
            // stored text is parsed again on each call, with nothing cached.
            if (!this.SectionCodePath().IsNull()) {
                return ExpressionHelper.Parse(this.SectionCodePath().GetText());
            }
            return null;
        }
        
        public void SectionPath(global::PriteTra.Expression.Path value) {
            // Passing null stores null, which makes the getter return null again. Any other path
            // is stored as its ToString text for the getter to parse.
            this.SectionCodePath().SetValue((value != null ? value.ToString() : null));
        }
    }
}
