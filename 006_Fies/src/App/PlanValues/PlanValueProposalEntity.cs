/*
 * Gives typed access to one persistent record stored under the data name
 * "FIES.PLAN_VALUE_PROPOSAL", whose four fields are looked up by string key in the collection
 * returned by GetFields(). The base record calls CreateInstance and CreateEmpty to build more
 * instances of this same type. The ID and Value getters return the field objects themselves. The
 * PlanParameter and PlanItem accessors read and write the value held inside each field.
 */
using System;

namespace App.PlanValues
{
    [Serializable]
    public class PlanValueProposalEntity : App.Records.PersistentRecord
    {
        public PlanValueProposalEntity()
            : base("FIES.PLAN_VALUE_PROPOSAL")
        {
            
        }
            
        /// <summary>
        /// CreateEmpty uses this constructor to pass on the current data name, so the new empty
        /// record keeps the same data name as the record it came from.
        /// </summary>
        protected PlanValueProposalEntity(string DataName)
            : base(DataName)
        {
        }
                
        protected PlanValueProposalEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }
        
        protected PlanValueProposalEntity(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        
        protected override EntityFactories.EntityRecord CreateInstance(
            global::DataObjects.ObjectDefinition od,
            global::DataAccess.DataContext apartment, object pkValue)
        {
            // The base calls this factory hook to get a record for a given definition, data
            // context and primary key.
            return new PlanValueProposalEntity(od, apartment, pkValue);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new PlanValueProposalEntity(GetDataName());
        }
        
        public global::KeyFields.IdField GetPlanValueProposalId()
        {
            // Returns the field object, not its stored value; the cast throws if the field under
            // this key is not an IdField.
            return ((global::KeyFields.IdField)(this.GetFields()["PlanValueProposalID"]));
        }
        
        public global::Amount GetValue()
        {
            return ((global::Amount)(this.GetFields()["Value"]));
        }

        public global::PlanParameters.ParameterDefinition GetPlanParameter()
        {
            // Unlike the getters above, this one unwraps the field's Value before casting it.
            return ((global::PlanParameters.ParameterDefinition)(this.GetFields()["PlanParameter"].Value));
        }

        public void SetPlanParameter(global::PlanParameters.ParameterDefinition value)
        {
            this.GetFields()["PlanParameter"].SetValue(value);
        }

        public global::FiesPlanItems.PathSegments GetPlanItem()
        {
            return ((global::FiesPlanItems.PathSegments)(this.GetFields()["PlanItem"].Value));
        }

        public void SetPlanItem(global::FiesPlanItems.PathSegments value)
        {
            this.GetFields()["PlanItem"].SetValue(value);
        }

        /// <summary>
        /// The new modifier hides an inherited static of the same name, and the string must match
        /// the key used by the accessor above.
        /// </summary>
        new public static readonly global::Schema.FieldDescriptor
            PlanValueProposalIdName = new Schema.FieldDescriptor("PlanValueProposalID");

        new public static readonly global::Schema.FieldDescriptor
            ValueName = new Schema.FieldDescriptor("Value");

        new public static readonly global::Schema.FieldDescriptor
            PlanParameterName = new Schema.FieldDescriptor("PlanParameter");

        new public static readonly global::Schema.FieldDescriptor
            PlanItemName = new Schema.FieldDescriptor("PlanItem");

    }
}
