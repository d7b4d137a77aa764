/*
 * Gives typed access to a contact entity whose values live in the field store inherited from
 * EntityBase. Each getter looks up a field by a fixed numeric id and casts it, while the invoice
 * and order links are read through Ref() and written through Val() on that same field. The static
 * Key fields carry the same ids, so callers can name a field without repeating the number. The
 * protected constructors and the two factory overrides let the base rebuild a ContactRecord rather
 * than a plain EntityBase.
 */
using System;
using System.Runtime.Serialization;
using EntityModel;
using Invoicing;
using Orders2;

namespace Contacts
{
    [Serializable]
    public class ContactRecord :
        EntityBase
    {
        public static readonly Key EI_FULL_NAME;
        public static readonly Key EI_EMAIL;
        public static readonly Key EI_PHONE;
        public static readonly Key EI_INVOICE;
        public static readonly Key EI_ORDER;

        /// <summary>
        /// The public constructor hands the base a resource string chosen by index. The other
        /// constructors exist for the base's rebuild and serialization paths.
        /// </summary>
        public ContactRecord()
            : base(Protect_System.ResourceStrings.GetString(5))
        {
        }
        protected ContactRecord(System.String n)
            : base(n)
        {
        }
        protected ContactRecord(FailureInfo se, StreamContext e, Object v)
            : base(se, e, v)
        {
        }
        protected ContactRecord(SerializationInfo info, StreamingContext c)
            : base(info, c)
        {
        }

        protected override ExceptionInfo CreateWithContext(FailureInfo se, StreamContext e, Object v)
        {
            return new ContactRecord(se, e, v);
        }
        protected override ExceptionInfo CreateCopy()
        {
            // The copy is made through the protected string constructor, fed from base.Alias().
            return new ContactRecord(base.Alias());
        }

        public ErrorCodeValue GetFullName()
        {
            return (ErrorCodeValue)base.Fields().Get(5430001);
        }

        public CarrierHandle GetEmail()
        {
            return (CarrierHandle)base.Fields().Get(5430004);
        }

        public CarrierHandle GetPhone()
        {
            return (CarrierHandle)base.Fields().Get(5430005);
        }

        public InvoiceRecord GetInvoice()
        {
            // Link fields are unwrapped with Ref() before the cast, unlike the scalar getters
            // above, which cast the field object itself.
            return (InvoiceRecord)base.Fields().Get(5430002).Ref();
        }

        public void SetInvoice(InvoiceRecord value)
        {
            base.Fields().Get(5430002).Val(value);
        }

        public OrderRecord GetOrder()
        {
            return (OrderRecord)base.Fields().Get(5430003).Ref();
        }

        public void SetOrder(OrderRecord value)
        {
            base.Fields().Get(5430003).Val(value);
        }

        static ContactRecord()
        {
            // Each id here must equal the literal in its getter. Changing only one side makes the
            // key name a different field from the one the getter reads.
            EI_FULL_NAME = new Key(5430001);
            EI_EMAIL = new Key(5430004);
            EI_PHONE = new Key(5430005);
            EI_INVOICE = new Key(5430002);
            EI_ORDER = new Key(5430003);
        }
    }
}
