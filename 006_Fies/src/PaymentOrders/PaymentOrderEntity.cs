/*
 * Wraps a persisted payment order record, exposing its fields through accessors that look up
 * string keys in the base class's Data collection. Most accessors return the stored field object
 * itself, for callers to read or change in place. The pay list item is instead read and written
 * through the entry's Value. The factory overrides make the base class create instances of this
 * type.
 */
using System;
using System.Runtime.Serialization;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fies.Payments;
using KeyFields;
using Schema;
using TextFields;
using TimeFields;

namespace PaymentOrders
{
    [Serializable]
    public class PaymentOrderEntity : PersistentRecord
    {
        /// <summary>
        /// The descriptor names repeat the literal keys used by the accessors below, so both must
        /// change together.
        /// </summary>
        public static readonly FieldDescriptor PaymentOrderIdField = new FieldDescriptor("PaymentOrderID");
        public static readonly FieldDescriptor OrderDateField = new FieldDescriptor("OrderDate");
        public static readonly FieldDescriptor NumberField = new FieldDescriptor("Number");
        public static readonly FieldDescriptor PaymentReceiverField = new FieldDescriptor("PaymentReceiver");
        public static readonly FieldDescriptor PaymentSumField = new FieldDescriptor("PaymentSum");
        public static readonly FieldDescriptor PurposeField = new FieldDescriptor("Purpose");
        public static readonly FieldDescriptor ContractDetailsField = new FieldDescriptor("ContractDetails");
        public static readonly FieldDescriptor PayListItemField = new FieldDescriptor("PayListItem");

        /// <summary>
        /// The public constructor binds the record to the fixed name FIES.PAYMENT_ORDER, while
        /// subclasses pass their own name through the protected string constructor.
        /// </summary>
        public PaymentOrderEntity() : base("FIES.PAYMENT_ORDER") {}
        protected PaymentOrderEntity(string DataName) : base(DataName) {}
        protected PaymentOrderEntity(ObjectDefinition od, DataContext apartment, Object pkValue) : base(od, apartment, pkValue) {}
        protected PaymentOrderEntity(SerializationInfo info, StreamingContext context) : base(info, context) {}

        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, Object c)
        {
            return new PaymentOrderEntity(a, b, c);
        }

        /// <summary>
        /// Builds a blank record with the name returned by GetDataName rather than the fixed
        /// literal, so a name given through the protected constructor carries over.
        /// </summary>
        protected override EntityRecord CreateEmpty()
        {
            return new PaymentOrderEntity(base.GetDataName());
        }


        public IdField PaymentOrderId()
        {
            return (IdField)base.Data["PaymentOrderID"];
        }

        public DateTimeField OrderDate()
        {
            return (DateTimeField)base.Data["OrderDate"];
        }

        public FolderRef Number()
        {
            return (FolderRef)base.Data["Number"];
        }

        public FolderRef PaymentReceiver()
        {
            return (FolderRef)base.Data["PaymentReceiver"];
        }

        /// <summary>
        /// Returns the entry cast to Amount, so callers work with the field object rather than a
        /// plain number.
        /// </summary>
        public Amount PaymentSum()
        {
            return (Amount)base.Data["PaymentSum"];
        }

        public FolderRef Purpose()
        {
            return (FolderRef)base.Data["Purpose"];
        }

        public FolderRef ContractDetails()
        {
            return (FolderRef)base.Data["ContractDetails"];
        }

        /// <summary>
        /// Reads the linked pay list item from the entry's Value, and a stored value of another
        /// type throws InvalidCastException on the cast.
        /// </summary>
        public PayListItemEntity PayListItem()
        {
            return (PayListItemEntity)base.Data["PayListItem"].Value;
        }

        public void SetPayListItem(PayListItemEntity value)
        {
            base.Data["PayListItem"].Value = value;
        }
    }
}
