using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

namespace PlanGrid
{
    /// <summary>
    /// A way a plan value is filled in (a fill method): its name and the colour the plan grid marks the values a rule of it flags with.
    /// </summary>
    [Serializable]
    public class FillMethod : NodeInterop.AccountState
    {
        protected FillMethod(string dataName) : base(dataName)
        {
        }

        protected FillMethod(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected FillMethod(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public static BindingMode ColorField { get; } = new BindingMode("Color");

        public KeyFields.IdField GetKeyRef()
        {
            return (KeyFields.IdField)GetFields()[KeyColumn.Column];
        }

        /// <summary>The method's name.</summary>
        public new TextFields.FolderRef GetName()
        {
            return (TextFields.FolderRef)GetFields()[NameProperty.Column];
        }

        /// <summary>The colour (an ARGB number).</summary>
        public Fields.IntegerField GetColor()
        {
            return (Fields.IntegerField)GetFields()[ColorField.Column];
        }
    }
}
