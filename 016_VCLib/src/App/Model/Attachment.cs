using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

namespace App.Model
{
    /// <summary>
    /// An attachment of an entry definition (a row of its Attachments set): the document it
    /// attaches.
    /// </summary>
    [Serializable]
    public class Attachment : NodeInterop.AccountState
    {
        public static BindingMode DocumentField { get; } = new BindingMode("Document");

        protected Attachment(string dataName) : base(dataName)
        {
        }

        protected Attachment(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected Attachment(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public Document Document
        {
            get { return (Document)DocumentField.GetValue(this); }
        }

        public void SetDocument(Document document)
        {
            DocumentField.SetValue(this, document);
        }
    }
}
