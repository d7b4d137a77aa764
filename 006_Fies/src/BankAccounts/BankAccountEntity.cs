/*
 * Wraps a persisted bank account record whose fields are looked up by string keys in the base
 * class's Data collection. The static descriptors name those keys, and the accessors cast each
 * stored entry to a typed field or value. The factory overrides let the base class build further
 * instances of this exact type. When defaults are initialized, a new record gets an account taken
 * from configuration.
 */
using System;
using System.Runtime.Serialization;
using App.Records;
using AppConfiguration;
using DataAccess;
using DataObjects;
using EntityFactories;
using EnumFields;
using Caldanix.Bank;
using Fies.Organizations;
using KeyFields;
using Schema;
using TextFields;

namespace BankAccounts
{
    [Serializable]
    public class BankAccountEntity : PersistentRecord
    {
        /// <summary>
        /// Each descriptor's name matches the literal key its accessor uses, so renaming one
        /// without the other breaks the lookup.
        /// </summary>
        public static readonly FieldDescriptor BankAccountIdField = new FieldDescriptor("BankAccountID");
        public static readonly FieldDescriptor AccountNumberField = new FieldDescriptor("AccountNumber");
        public static readonly FieldDescriptor PaymentSourceField = new FieldDescriptor("PaymentSource");
        public static readonly FieldDescriptor MoneyField = new FieldDescriptor("Mo");
        public static readonly FieldDescriptor BankField = new FieldDescriptor("Bank");


        public BankAccountEntity() : base("FIES.BANK_ACCOUNT") {}
        protected BankAccountEntity(string DataName) : base(DataName) {}
        protected BankAccountEntity(ObjectDefinition od, DataContext apartment, Object pkValue) : base(od, apartment, pkValue) {}
        protected BankAccountEntity(SerializationInfo info, StreamingContext context) : base(info, context) {}

        /// <summary>
        /// Returns this subclass so records the base class builds from a definition, context and
        /// key value are BankAccountEntity instances.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, Object c)
        {
            return new BankAccountEntity(a, b, c);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new BankAccountEntity(base.GetDataName());
        }


        public IdField BankAccountId()
        {
            return (IdField)base.Data["BankAccountID"];
        }

        public FolderRef AccountNumber()
        {
            return (FolderRef)base.Data["AccountNumber"];
        }

        public StatusField PaymentSource()
        {
            return (StatusField)base.Data["PaymentSource"];
        }

        /// <summary>
        /// Unlike the field-returning accessors above, Money and Bank return the entry's Value
        /// cast, so a stored value of another type throws InvalidCastException.
        /// </summary>
        public AccountInfo Money()
        {
            return (AccountInfo)base.Data["Mo"].Value;
        }

        public void SetMoney(AccountInfo value)
        {
            base.Data["Mo"].Value = value;
        }

        public BankEntity Bank()
        {
            return (BankEntity)base.Data["Bank"].Value;
        }

        public void SetBank(BankEntity value)
        {
            base.Data["Bank"].Value = value;
        }

        /// <summary>
        /// Base defaults run first, then the field keyed "Mo" is set to the current user account
        /// from configuration.
        /// </summary>
        protected override void InitializeDefaults()
        {
            base.InitializeDefaults();
            SetMoney(ConfigDefaults.CurrentUserAccount);
        }
    }
}
