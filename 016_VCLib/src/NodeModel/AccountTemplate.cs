using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeInterop;
using NodeKinds;

namespace NodeModel
{
    /// <summary>
    /// The template of an account: the value columns (LineEntry, ordered by position) that every
    /// row of the account's budget table shows.
    /// </summary>
    [Serializable]
    public class AccountTemplate : AccountState
    {
        public static BindingMode ColumnsKey { get; } = new BindingMode("Columns");

        /// <summary>The value columns (a child set of LineEntry).</summary>
        public PlanValueSmoSet Columns()
        {
            return (PlanValueSmoSet)GetFields()[ColumnsKey.Column];
        }

        /// <summary>The lines of the layout (LineEntry): the template's columns.</summary>
        public PlanValueSmoSet Lines
        {
            get { return Columns(); }
        }

        protected AccountTemplate(string dataName) : base(dataName)
        {
        }

        protected AccountTemplate(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected AccountTemplate(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
