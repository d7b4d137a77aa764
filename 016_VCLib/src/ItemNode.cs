using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeKinds;

/// <summary>
/// The item of a budget node: the shares (DisplayFormat), one per target, by which the records
/// under the node are split over their lines.
/// </summary>
[Serializable]
public class ItemNode : NodeInterop.AccountState
{
    public static BindingMode SharesKey { get; } = new BindingMode("Shares");

    /// <summary>The item's shares (a child set of DisplayFormat).</summary>
    public PlanValueSmoSet Shares
    {
        get { return (PlanValueSmoSet)GetFields()[SharesKey.Column]; }
    }

        protected ItemNode(string dataName) : base(dataName)
        {
        }

        protected ItemNode(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected ItemNode(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
}
