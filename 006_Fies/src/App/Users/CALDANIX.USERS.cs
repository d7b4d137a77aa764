/*
 * Models a user record over the CALDANIX.USERS data name, with typed getters and setters for the
 * medical organization, insurance organization and TFOMS branch stored in Values under Mo, Smo and
 * TfomsBranch. The static descriptors reuse those same keys, so the required-field and validation
 * rules refer to the fields the accessors read and write. Under a RoleContext both organization
 * fields are marked required, while Validate rejects a user that has both set.
 */
using System;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fies.Organizations;
using Schema;
using InsurerRegistry;
using App.Tfoms.Branch;

namespace App.Users
{
    /// <summary>
    /// Пользователи
    /// </summary>
    [Serializable]
    public class Users2 : RecordBase
    {
        public Users2()
            : base("CALDANIX.USERS")
        {

        }

        protected Users2(string DataName)
            : base(DataName)
        {
        }

        protected Users2(ObjectDefinition od, DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        protected Users2(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object PkValue)
        {
            return new Users2(od, apartment, PkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new Users2(GetDataName());
        }

        /// <summary>
        /// Лечебное учереждение
        /// </summary>
        public AccountInfo MedicalOrganization()
        {
            // If the value stored under Mo has another type, this cast throws
            // InvalidCastException.
            return (AccountInfo)Values["Mo"].Value;
        }

        public void SetMedicalOrganization(AccountInfo value)
        {
            Values["Mo"].Value = value;
        }

        /// <summary>
        /// Страховой представитель
        /// </summary>
        public InsuranceOrgRef InsuranceOrganization()
        {
            return (InsuranceOrgRef)Values["Smo"].Value;
        }

        public void SetInsuranceOrganization(InsuranceOrgRef value)
        {
            Values["Smo"].Value = value;
        }


        /// <summary>
        /// Филиал ТФОМС
        /// </summary>
        public BranchRef TfomsBranch()
        {
            return (BranchRef)Values["TfomsBranch"].Value;
        }

        public void SetTfomsBranch(BranchRef value)
        {
            Values["TfomsBranch"].Value = value;
        }

        public override AttributeSet GetRequiredAttributes(AttributeContext state)
        {            
            AttributeSet res = base.GetRequiredAttributes(state);
            // The Smo and Mo requirements are added only for a role context; for any other
            // AttributeContext the set from the base class is returned as it is.
            if ((object)state is RoleContext)
            {
                res.AddRequired(SmoKey);
                res.AddRequired(MoKey);
            }                                
            return res;
        }

        protected override RuleSet Validate(RoleContext state)
        {
            RuleSet errors = base.Validate(state);
            // For example, a user with both Mo and Smo filled gets two errors, one attached to
            // each field, so each field shows its own message; with either one or neither set,
            // only the base rules apply.
            if (this.InsuranceOrganization() != null && this.MedicalOrganization() != null)
            {
                errors.AddError(this, SmoKey, "Пользователь Лечебного учереждения не может работать от имени Страховой");
                errors.AddError(this, MoKey, "Пользователь Страховой не может работать от имени Лечебного учереждения");
            }
            
            return errors;
        }


        /// <summary>
        /// These key strings must match the ones used in the Values indexer above, or the rules
        /// would point at other fields.
        /// </summary>
        public static readonly FieldDescriptor MoKey = new FieldDescriptor("Mo");
        public static readonly FieldDescriptor SmoKey = new FieldDescriptor("Smo");
        public static readonly FieldDescriptor TfomsBranchKey = new FieldDescriptor("TfomsBranch");
    }
}
