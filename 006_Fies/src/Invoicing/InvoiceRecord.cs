/*
 * Gives typed access to an invoice entity in the inherited field store. Every getter looks up a
 * field by a fixed numeric id and casts the field object directly. No field here goes through
 * Ref(), and the class has no setters, so values are changed through the returned field objects or
 * elsewhere. The static Key fields repeat the getters' ids, and the protected constructors plus
 * the factory overrides let the base recreate an InvoiceRecord.
 */
using System;
using System.Runtime.Serialization;
using EntityModel;

namespace Invoicing
{
    [Serializable]
    public class InvoiceRecord :
        EntityBase
    {
        public static readonly Key EI_NUMBER;
        public static readonly Key EI_REFERENCE;
        public static readonly Key EI_AMOUNT;
        public static readonly Key EI_CURRENCY;
        public static readonly Key EI_TAX_RATE;
        public static readonly Key EI_NOTE;
        public static readonly Key EI_STATUS;
        public static readonly Key EI_LINES;
        public static readonly Key EI_ISSUER;

        /// <summary>
        /// The base receives a resource string chosen by index.
        /// </summary>
        public InvoiceRecord()
            : base(Protect_System.ResourceStrings.GetString(4))
        {
        }
        protected InvoiceRecord(System.String n)
            : base(n)
        {
        }
        protected InvoiceRecord(FailureInfo se, StreamContext e, Object v)
            : base(se, e, v)
        {
        }
        protected InvoiceRecord(SerializationInfo info, StreamingContext c)
            : base(info, c)
        {
        }

        protected override ExceptionInfo CreateWithContext(FailureInfo se, StreamContext e, Object v)
        {
            return new InvoiceRecord(se, e, v);
        }
        protected override ExceptionInfo CreateCopy()
        {
            // The copy is built from base.Alias() through the protected string constructor.
            return new InvoiceRecord(base.Alias());
        }

        public ErrorCodeValue GetNumber()
        {
            return (ErrorCodeValue)base.Fields().Get(5420001);
        }

        public CarrierHandle GetReference()
        {
            return (CarrierHandle)base.Fields().Get(5420003);
        }

        public Border GetAmount()
        {
            // The declared field types differ per getter, and a cast to the wrong type throws
            // InvalidCastException. Changing a getter's return type therefore has to match what
            // the store holds under that id.
            return (Border)base.Fields().Get(5420004);
        }

        public FlagValue GetCurrency()
        {
            return (FlagValue)base.Fields().Get(5420005);
        }

        public CarrierHandle GetTaxRate()
        {
            return (CarrierHandle)base.Fields().Get(5420008);
        }

        public CarrierHandle GetNote()
        {
            return (CarrierHandle)base.Fields().Get(5420010);
        }

        public CarrierHandle GetStatus()
        {
            return (CarrierHandle)base.Fields().Get(5420011);
        }

        /// <summary>
        /// GetLines and GetIssuer return container-typed fields as they are, without unwrapping
        /// through Ref().
        /// </summary>
        public CodeField GetLines()
        {
            return (CodeField)base.Fields().Get(5420007);
        }

        public Collection GetIssuer()
        {
            return (Collection)base.Fields().Get(5420009);
        }

        static InvoiceRecord()
        {
            // Keys are initialised in a different order from their declarations, which has no
            // effect. Only the id-to-getter pairing matters.
            EI_NUMBER = new Key(5420001);
            EI_REFERENCE = new Key(5420003);
            EI_AMOUNT = new Key(5420004);
            EI_CURRENCY = new Key(5420005);
            EI_TAX_RATE = new Key(5420008);
            EI_NOTE = new Key(5420010);
            EI_STATUS = new Key(5420011);
            EI_LINES = new Key(5420007);
            EI_ISSUER = new Key(5420009);
        }
    }
}
