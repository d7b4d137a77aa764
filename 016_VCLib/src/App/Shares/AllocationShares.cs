using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeKinds;

namespace App.Shares
{
    /// <summary>A record that splits an amount per period (twelve months): the percentage of each period.</summary>
    [Serializable]
    public class AllocationShares : NodeInterop.AccountState
    {
        public static BindingMode Period01Field { get; } = new BindingMode("Period01");
        public static BindingMode Period02Field { get; } = new BindingMode("Period02");
        public static BindingMode Period03Field { get; } = new BindingMode("Period03");
        public static BindingMode Period04Field { get; } = new BindingMode("Period04");
        public static BindingMode Period05Field { get; } = new BindingMode("Period05");
        public static BindingMode Period06Field { get; } = new BindingMode("Period06");
        public static BindingMode Period07Field { get; } = new BindingMode("Period07");
        public static BindingMode Period08Field { get; } = new BindingMode("Period08");
        public static BindingMode Period09Field { get; } = new BindingMode("Period09");
        public static BindingMode Period10Field { get; } = new BindingMode("Period10");
        public static BindingMode Period11Field { get; } = new BindingMode("Period11");
        public static BindingMode Period12Field { get; } = new BindingMode("Period12");

        public Fields.DataField Period01()
        {
            return GetFields()[Period01Field.Column];
        }

        public Fields.DataField Period02()
        {
            return GetFields()[Period02Field.Column];
        }

        public Fields.DataField Period03()
        {
            return GetFields()[Period03Field.Column];
        }

        public Fields.DataField Period04()
        {
            return GetFields()[Period04Field.Column];
        }

        public Fields.DataField Period05()
        {
            return GetFields()[Period05Field.Column];
        }

        public Fields.DataField Period06()
        {
            return GetFields()[Period06Field.Column];
        }

        public Fields.DataField Period07()
        {
            return GetFields()[Period07Field.Column];
        }

        public Fields.DataField Period08()
        {
            return GetFields()[Period08Field.Column];
        }

        public Fields.DataField Period09()
        {
            return GetFields()[Period09Field.Column];
        }

        public Fields.DataField Period10()
        {
            return GetFields()[Period10Field.Column];
        }

        public Fields.DataField Period11()
        {
            return GetFields()[Period11Field.Column];
        }

        public Fields.DataField Period12()
        {
            return GetFields()[Period12Field.Column];
        }

        protected AllocationShares(string dataName) : base(dataName)
        {
        }

        protected AllocationShares(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected AllocationShares(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
