using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeKinds;

namespace LineItems
{
    /// <summary>A line of a file (Records.FileRecord): the account it is booked on, its name and its amount.</summary>
    [Serializable]
    public class LineItem : NodeInterop.AccountState
    {
        public static BindingMode AccountKey { get; } = new BindingMode("Account");
        public static BindingMode NameKey { get; } = new BindingMode("Name");
        public static BindingMode AmountKey { get; } = new BindingMode("Amount");

        public void SetAccount(Account account)
        {
            GetFields()[AccountKey.Column].SetValue(account);
        }

        public Fields.DataField Name()
        {
            return GetFields()[NameKey.Column];
        }

        public Fields.DataField Amount()
        {
            return GetFields()[AmountKey.Column];
        }

        protected LineItem(string dataName) : base(dataName)
        {
        }

        protected LineItem(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected LineItem(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
