using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

namespace App.Model
{
    /// <summary>
    /// A document that records attach (App.Model.Attachment): the key of its key column (whatever
    /// the column is named).
    /// </summary>
    [Serializable]
    public class Document : NodeInterop.AccountState
    {
        public static BindingMode IdColumn { get; } = new BindingMode(ExpressionType.IdField.GetColumnName());

        protected Document(string dataName) : base(dataName)
        {
        }

        protected Document(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected Document(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>The document's key.</summary>
        public DocumentKey Key
        {
            get { return new DocumentKey(PrimaryKey); }
        }
    }
}
