using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

namespace PlanGrid
{
    /// <summary>
    /// A section of the items of a plan (a dictionary the items are grouped by): the data object of
    /// its values, its caption and its place among the sections.
    /// </summary>
    [Serializable]
    public class SectionDefinition : NodeInterop.AccountState
    {
        protected SectionDefinition(string dataName) : base(dataName)
        {
        }

        protected SectionDefinition(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected SectionDefinition(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        public static BindingMode EntityKindField { get; } = new BindingMode("EntityKind");
        public static BindingMode OrderField { get; } = new BindingMode("Order");
        public static BindingMode CaptionField { get; } = new BindingMode("Caption");

        public KeyFields.IdField GetKeyRef()
        {
            return (KeyFields.IdField)GetFields()[KeyColumn.Column];
        }

        /// <summary>The data object the section's values are records of (its key is the data object's number).</summary>
        public EntityFactories.EntityRecord GetEntityKind()
        {
            return (EntityFactories.EntityRecord)GetFields()[EntityKindField.Column].Value;
        }

        /// <summary>The place of the section among the plan's sections.</summary>
        public Fields.IntegerField GetOrder()
        {
            return (Fields.IntegerField)GetFields()[OrderField.Column];
        }

        public TextFields.FolderRef GetCaption()
        {
            return (TextFields.FolderRef)GetFields()[CaptionField.Column];
        }
    }
}
