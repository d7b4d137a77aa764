/*
 * Wraps the FIES.PLAN_NOTE record as a typed object over App.Records.PersistentRecord fields, in
 * the same pattern as PlanItemSmoEntity. Each accessor finds its field by name in
 * base.GetFields(). The key and the note text come back as field objects, while the Users,
 * PlanRequest, PlanItem, PlanValue and PlanItemSmo links are read and set through Value. New
 * records take the current user from AppConfiguration.ConfigDefaults as their Users value.
 * Validation adds a NoteText rule on top of the base rules.
 */
using System;
using System.Runtime.Serialization;

/***********************************************************
  WARNING: This is an auto-generated file. DO NOT MODIFY or your 
  changes may be overwritten.
 ***********************************************************/

namespace PlanNoteModel {
	[Serializable]
	public class PlanNoteEntity : App.Records.PersistentRecord {

		

		public PlanNoteEntity() : 
				base("FIES.PLAN_NOTE") {
		}			
		
		protected PlanNoteEntity(string DataName) : 
				base(DataName) {
		}		
		
		protected PlanNoteEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
				base(od, apartment, pkValue) {		
		}
		
		protected PlanNoteEntity(SerializationInfo info, StreamingContext context) : 
			base(info, context) {
		}

        /// <summary>
        /// Called by the base class with a definition, a data context and a key value; returning
        /// this type keeps loaded records typed as PlanNoteEntity.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) {
            return new PlanNoteEntity(od, apartment, pkValue);
        }

        protected override EntityFactories.EntityRecord CreateEmpty() {
            // Passes the current data name through, so empty copies keep whatever name this
            // instance was built with.
            return new PlanNoteEntity(base.GetDataName());
        }

        public KeyFields.IdField GetPlanNoteId() {
            return (KeyFields.IdField)base.GetFields()["PlanNoteID"];
        }

        /// <summary>
        /// Unlike the link getters, this returns the TextFields.FolderRef field object itself
        /// rather than casting its Value.
        /// </summary>
        public TextFields.FolderRef GetNoteText() {
            return (TextFields.FolderRef)base.GetFields()["NoteText"];
        }

        public App.Users.Users2 GetUsers() {
            return (App.Users.Users2)base.GetFields()["Users"].Value;
        }

        public void SetUsers(App.Users.Users2 value) {
            base.GetFields()["Users"].SetValue(value);
        }

        public PlanRequests.PlanRequestEntity GetPlanRequest() {
            return (PlanRequests.PlanRequestEntity)base.GetFields()["PlanRequest"].Value;
        }

        public void SetPlanRequest(PlanRequests.PlanRequestEntity value) {
            base.GetFields()["PlanRequest"].SetValue(value);
        }

        public FiesPlanItems.PathSegments GetPlanItem() {
            return (FiesPlanItems.PathSegments)base.GetFields()["PlanItem"].Value;
        }

        public void SetPlanItem(FiesPlanItems.PathSegments value) {
            base.GetFields()["PlanItem"].SetValue(value);
        }

        public PlanValues.PlanValue GetPlanValue() {
            return (PlanValues.PlanValue)base.GetFields()["PlanValue"].Value;
        }

        public void SetPlanValue(PlanValues.PlanValue value) {
            base.GetFields()["PlanValue"].SetValue(value);
        }

        /// <summary>
        /// Points back at a PlanItemSmoEntity, whose PlanNote field is a separate link that this
        /// setter leaves untouched.
        /// </summary>
        public PlanItemSmoModel.PlanItemSmoEntity GetPlanItemSmo() {
            return (PlanItemSmoModel.PlanItemSmoEntity)base.GetFields()["PlanItemSmo"].Value;
        }

        public void SetPlanItemSmo(PlanItemSmoModel.PlanItemSmoEntity value) {
            base.GetFields()["PlanItemSmo"].SetValue(value);
        }

        protected override void InitializeDefaults() {
            base.InitializeDefaults();
            // Base defaults run first, so the current user replaces any Users default the base
            // set; the user is read each time defaults are applied.
            SetUsers(AppConfiguration.ConfigDefaults.CurrentUser);
        }

        protected override RuleSet Validate(RoleContext context) {
            // Starts from the base rule set so its checks stay in force, then adds NoteText under
            // the same name GetNoteText looks up.
            RuleSet rules = base.Validate(context);
            rules.AddField(this, "NoteText");
            return rules;
        }

        public static readonly Schema.FieldDescriptor PlanNoteIdField = new Schema.FieldDescriptor("PlanNoteID");
        public static readonly Schema.FieldDescriptor NoteTextField = new Schema.FieldDescriptor("NoteText");
        public static readonly Schema.FieldDescriptor UsersField = new Schema.FieldDescriptor("Users");
        public static readonly Schema.FieldDescriptor PlanRequestField = new Schema.FieldDescriptor("PlanRequest");
        /// <summary>
        /// Named PlanItemFieldOfNote, but it describes the same PlanItem name as
        /// PlanItemSmoEntity.PlanItemField.
        /// </summary>
        public static readonly Schema.FieldDescriptor PlanItemFieldOfNote = new Schema.FieldDescriptor("PlanItem");
        public static readonly Schema.FieldDescriptor PlanValueField = new Schema.FieldDescriptor("PlanValue");
        public static readonly Schema.FieldDescriptor PlanItemSmoField = new Schema.FieldDescriptor("PlanItemSmo");
	}
}
