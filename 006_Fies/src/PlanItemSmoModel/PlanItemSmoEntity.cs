/*
 * Wraps the FIES.PLAN_ITEM_SMO record as a typed object over the field collection kept by
 * App.Records.PersistentRecord. Each getter and setter finds its field in base.GetFields() by a
 * string name, so those names must match the static descriptors below and the record's definition.
 * The key, status and value-set fields are handed back as field objects. The request status, plan
 * item and plan note links are read and written through each field's Value. The base class calls
 * CreateInstance and CreateEmpty to build new objects of this exact type.
 */
using System;
using System.Runtime.Serialization;

/***********************************************************
  WARNING: This is an auto-generated file. DO NOT MODIFY or your 
  changes may be overwritten.
 ***********************************************************/

namespace PlanItemSmoModel {
	[Serializable]
	public class PlanItemSmoEntity : App.Records.PersistentRecord {

		

		/// <summary>
		/// Fixes the data name to FIES.PLAN_ITEM_SMO, while the protected overloads let subclasses
		/// or base code pass another name or a loaded definition.
		/// </summary>
		public PlanItemSmoEntity() : 
				base("FIES.PLAN_ITEM_SMO") {
		}			
		
		protected PlanItemSmoEntity(string DataName) : 
				base(DataName) {
		}		
		
		protected PlanItemSmoEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
				base(od, apartment, pkValue) {		
		}
		
		protected PlanItemSmoEntity(SerializationInfo info, StreamingContext context) : 
			base(info, context) {
		}

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) {
            return new PlanItemSmoEntity(od, apartment, pkValue);
        }

        /// <summary>
        /// Uses the current object's data name rather than the fixed one, so an empty copy of an
        /// instance built under another name keeps that name.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateEmpty() {
            return new PlanItemSmoEntity(base.GetDataName());
        }

        public KeyFields.IdField GetPlanItemSmoId() {
            // Returns the field object itself, not its value; if the field stored under this name
            // has another type, the cast throws InvalidCastException.
            return (KeyFields.IdField)base.GetFields()["PlanItemSmoID"];
        }

        public EnumFields.StatusField GetSmoStatus() {
            return (EnumFields.StatusField)base.GetFields()["SmoStatus"];
        }

        public SmoPlanRequestStatusEntity GetSmoPlanRequestStatus() {
            // Reads the field's Value and casts it to the related entity; the matching setter
            // writes through SetValue on the same field.
            return (SmoPlanRequestStatusEntity)base.GetFields()["SmoPlanRequestStatus"].Value;
        }

        public void SetSmoPlanRequestStatus(SmoPlanRequestStatusEntity value) {
            base.GetFields()["SmoPlanRequestStatus"].SetValue(value);
        }

        public FiesPlanItems.PathSegments GetPlanItem() {
            return (FiesPlanItems.PathSegments)base.GetFields()["PlanItem"].Value;
        }

        public void SetPlanItem(FiesPlanItems.PathSegments value) {
            base.GetFields()["PlanItem"].SetValue(value);
        }

        /// <summary>
        /// PlanNoteEntity has a PlanItemSmo field pointing back here, but these setters write only
        /// this side of the link.
        /// </summary>
        public PlanNoteModel.PlanNoteEntity GetPlanNote() {
            return (PlanNoteModel.PlanNoteEntity)base.GetFields()["PlanNote"].Value;
        }

        public void SetPlanNote(PlanNoteModel.PlanNoteEntity value) {
            base.GetFields()["PlanNote"].SetValue(value);
        }

        public PlanValueSmoSet GetPlanValueSmos() {
            return (PlanValueSmoSet)base.GetFields()["PlanValueSmos"];
        }

        protected override void InitializeDefaults() {
            base.InitializeDefaults();
            // Runs after the base defaults, so SmoStatus starts at 0 whatever the base set before.
            GetSmoStatus().SetDefaultValue(0);
        }

        /// <summary>
        /// These descriptors repeat the lookup names used above, so renaming a field means changing
        /// both places.
        /// </summary>
        public static readonly Schema.FieldDescriptor PlanItemSmoIdField = new Schema.FieldDescriptor("PlanItemSmoID");
        public static readonly Schema.FieldDescriptor SmoStatusField = new Schema.FieldDescriptor("SmoStatus");
        public static readonly Schema.FieldDescriptor SmoPlanRequestStatusField = new Schema.FieldDescriptor("SmoPlanRequestStatus");
        public static readonly Schema.FieldDescriptor PlanItemField = new Schema.FieldDescriptor("PlanItem");
        public static readonly Schema.FieldDescriptor PlanNoteField = new Schema.FieldDescriptor("PlanNote");
        public static readonly Schema.FieldDescriptor PlanValueSmosField = new Schema.FieldDescriptor("PlanValueSmos");
	}
}
