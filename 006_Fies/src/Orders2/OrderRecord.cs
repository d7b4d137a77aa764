/*
 * Gives typed access to an order entity in the inherited field store. Scalar getters cast the
 * field at a fixed numeric id. The customer link is read with Ref() and written with Val(). The
 * warehouse field is returned directly as a container. Static Key fields mirror those ids, and the
 * protected constructors and factory overrides let the base recreate an OrderRecord.
 */
using System;
using System.Runtime.Serialization;
using EntityModel;

namespace Orders2
{
    [Serializable]
    public class OrderRecord :
        EntityBase
    {
        public static readonly Key EI_REFERENCE;
        public static readonly Key EI_QUANTITY;
        public static readonly Key EI_UNIT_PRICE;
        public static readonly Key EI_SKU;
        public static readonly Key EI_CARRIER;
        public static readonly Key EI_CUSTOMER;
        public static readonly Key EI_WAREHOUSE;

        /// <summary>
        /// The base receives a resource string chosen by index.
        /// </summary>
        public OrderRecord()
            : base(Protect_System.ResourceStrings.GetString(6))
        {
        }
        protected OrderRecord(System.String n)
            : base(n)
        {
        }
        protected OrderRecord(FailureInfo se, StreamContext e, Object v)
            : base(se, e, v)
        {
        }
        protected OrderRecord(SerializationInfo info, StreamingContext c)
            : base(info, c)
        {
        }

        protected override ExceptionInfo CreateWithContext(FailureInfo se, StreamContext e, Object v)
        {
            return new OrderRecord(se, e, v);
        }
        protected override ExceptionInfo CreateCopy()
        {
            // The rebuilt instance comes from base.Alias() through the protected string
            // constructor.
            return new OrderRecord(base.Alias());
        }

        public ErrorCodeValue GetReference()
        {
            return (ErrorCodeValue)base.Fields().Get(5380001);
        }

        public Flag GetQuantity()
        {
            return (Flag)base.Fields().Get(5380003);
        }

        public Flag GetUnitPrice()
        {
            return (Flag)base.Fields().Get(5380004);
        }

        public CarrierHandle GetSku()
        {
            return (CarrierHandle)base.Fields().Get(5380005);
        }

        public FlagValue GetCarrier()
        {
            return (FlagValue)base.Fields().Get(5380006);
        }

        public LinkedRecord GetCustomer()
        {
            // The customer is stored as a link, so Ref() unwraps it before the cast. SetCustomer
            // writes to the same id 5380002.
            return (LinkedRecord)base.Fields().Get(5380002).Ref();
        }

        public void SetCustomer(LinkedRecord value)
        {
            base.Fields().Get(5380002).Val(value);
        }

        /// <summary>
        /// Unlike the customer link, this field is cast directly without Ref().
        /// </summary>
        public Collection GetWarehouse()
        {
            return (Collection)base.Fields().Get(5380007);
        }

        static OrderRecord()
        {
            // Each key must keep the same id as its getter, for example EI_CUSTOMER and
            // GetCustomer both use 5380002.
            EI_REFERENCE = new Key(5380001);
            EI_QUANTITY = new Key(5380003);
            EI_UNIT_PRICE = new Key(5380004);
            EI_SKU = new Key(5380005);
            EI_CARRIER = new Key(5380006);
            EI_CUSTOMER = new Key(5380002);
            EI_WAREHOUSE = new Key(5380007);
        }
    }
}
