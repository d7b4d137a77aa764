using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeKinds;

namespace App.Allocations
{
    /// <summary>An allocation row of an item (ColumnKind): the company it goes to and its percentage per period.</summary>
    [Serializable]
    public class AllocationItem : App.Shares.AllocationShares
    {
        public static BindingMode CompanyField { get; } = new BindingMode("Company");

        public void SetCompany(ValueFormat company)
        {
            GetFields()[CompanyField.Column].SetValue(company);
        }

        protected AllocationItem(string dataName) : base(dataName)
        {
        }

        protected AllocationItem(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected AllocationItem(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
