/*
 * Defines six serializable entity classes on EntityBase. Each one binds to a fixed table name
 * given to the base constructor and reaches its columns through GetMappedTable().GetColumn with a
 * numeric column id. Plain column properties return the column object itself, cast to a column
 * type. Reference properties instead read and write the column's stored value through GetValue and
 * SetValue, and cast it to another entity class declared here. Each class also builds static Key
 * fields from the same ids in its static constructor, and overrides CreateWithContext and
 * Duplicate so the base can make new instances of the concrete class.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;
using Inventory2;
using Orders;
using Billing;
using Sales;
using Customers2;
using Procurement;
using EntityModel;
using __n2dff95eb960a9026b2e721b0;
using __n38f88a30bb095f7239b4d327;
using __nc005f0f9c2c8da506e1e057b;
using __nc87ee3f5858da1e164e681bb;
using __nf6a90f306500c2d81f1eff46;
using c68c164d05f04d9dbbbec0976eb605c2;
using ef8bb6ec428c4628bba8c4e13018f4e5;
using fa92b4e955494b1eaffa953a370bdcb2;


#pragma warning disable
namespace Inventory2
{
    /// <summary>
    /// Item's column ids run from 5130001 to 5130012. Every property calls GetMappedTable on each
    /// access, so no column is held in a field of this class.
    /// </summary>
    [Serializable] public class Item : EntityBase
    {
        /// <summary>
        /// The public constructor fixes the table name, so every Item made this way binds to the
        /// same table. Only the protected name constructor binds to another name.
        /// </summary>
        public Item() : base("FIS案件資料") { }

        /// <summary>
        /// Duplicate uses this constructor to build an instance bound to the name the current
        /// instance reports.
        /// </summary>
        protected Item(string name) : base(name) { }
        /// <summary>
        /// Only CreateWithContext calls this constructor, and it passes its three arguments through
        /// unchanged.
        /// </summary>
        protected Item(FailureInfo resource, StreamContext type, Object parent) : base(resource, type, parent) { }
        /// <summary>
        /// This is the deserialization constructor, with the signature the runtime looks for when
        /// it rebuilds an object from SerializationInfo. It only forwards to the base.
        /// </summary>
        protected Item(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Returns a new Item typed as ExceptionInfo, so a caller holding only the base type still
        /// gets the concrete class. The other five classes repeat this with their own type.
        /// </summary>
        protected override ExceptionInfo CreateWithContext(FailureInfo resource, StreamContext type, Object parent)
        {
            return new Item(resource, type, parent);
        }
        /// <summary>
        /// Builds the copy from GetTableName rather than from the public constructor, so a copy of
        /// an instance bound to another name keeps that name. This method passes no column values
        /// across.
        /// </summary>
        protected override ExceptionInfo Duplicate()
        {
            return new Item(GetTableName());
        }
        /// <summary>
        /// The cast applies to the column object, not its value, so a column of another type throws
        /// InvalidCastException on access. IdentifierKey holds the same id, 5130001.
        /// </summary>
        public ErrorCodeValue Identifier { get { return (ErrorCodeValue)(GetMappedTable().GetColumn(5130001)); } }
        public CarrierHandle Label { get { return (CarrierHandle)(GetMappedTable().GetColumn(5130002)); } }
        public CarrierHandle Category { get { return (CarrierHandle)(GetMappedTable().GetColumn(5130003)); } }
        public CarrierHandle Quantity { get { return (CarrierHandle)(GetMappedTable().GetColumn(5130004)); } }
        public CarrierHandle Weight { get { return (CarrierHandle)(GetMappedTable().GetColumn(5130005)); } }
        public CarrierHandle Dimension { get { return (CarrierHandle)(GetMappedTable().GetColumn(5130006)); } }
        /// <summary>
        /// Status uses id 5130012 although it is declared before PrimaryOrder (5130007).
        /// Declaration order and id order differ, so match columns by id, not by position.
        /// </summary>
        public FlagValue Status { get { return (FlagValue)(GetMappedTable().GetColumn(5130012)); } }
        /// <summary>
        /// The getter casts the stored value to Order: a null value comes back as null, and a value
        /// of another type throws InvalidCastException. The setter hands the given Order, which may
        /// be null, to SetValue.
        /// </summary>
        public Order PrimaryOrder {
            get { return (Order)GetMappedTable().GetColumn(5130007).GetValue(); }
            set { GetMappedTable().GetColumn(5130007).SetValue(value); }
        }
        public Supplier Vendor {
            get { return (Supplier)GetMappedTable().GetColumn(5130008).GetValue(); }
            set { GetMappedTable().GetColumn(5130008).SetValue(value); }
        }
        public Customer Buyer {
            get { return (Customer)GetMappedTable().GetColumn(5130009).GetValue(); }
            set { GetMappedTable().GetColumn(5130009).SetValue(value); }
        }
        /// <summary>
        /// Region and Currency return the column as a Collection, unlike PrimaryOrder, Vendor and
        /// Buyer, which unwrap a single stored value.
        /// </summary>
        public Collection Region { get { return (Collection)(GetMappedTable().GetColumn(5130010)); } }
        public Collection Currency { get { return (Collection)(GetMappedTable().GetColumn(5130011)); } }

        /// <summary>
        /// These static keys carry the same numeric ids the properties use, so code can name a
        /// column without an Item instance.
        /// </summary>
        public static readonly Key IdentifierKey;
        public static readonly Key LabelKey;
        public static readonly Key CategoryKey;
        public static readonly Key QuantityKey;
        public static readonly Key WeightKey;
        public static readonly Key DimensionKey;
        public static readonly Key StatusKey;
        public static readonly Key PrimaryOrderKey;
        public static readonly Key VendorKey;
        public static readonly Key BuyerKey;
        public static readonly Key RegionKey;
        public static readonly Key CurrencyKey;

        /// <summary>
        /// Runs once, before Item's statics or its first instance are used. Each id here must match
        /// its property's GetColumn id. For example, moving PrimaryOrder to a new id without
        /// updating PrimaryOrderKey leaves the key naming 5130007 while the property reads the new
        /// column.
        /// </summary>
        static Item()
        {
            IdentifierKey = new Key(5130001);
            LabelKey = new Key(5130002);
            CategoryKey = new Key(5130003);
            QuantityKey = new Key(5130004);
            WeightKey = new Key(5130005);
            DimensionKey = new Key(5130006);
            StatusKey = new Key(5130012);
            PrimaryOrderKey = new Key(5130007);
            VendorKey = new Key(5130008);
            BuyerKey = new Key(5130009);
            RegionKey = new Key(5130010);
            CurrencyKey = new Key(5130011);
        }
    }
}
namespace Orders
{
    /// <summary>
    /// Order uses ids 5100001 to 5100007, all returned as column objects. It has no reference
    /// property of its own, but Item.PrimaryOrder and Supplier.LastOrder point to it.
    /// </summary>
    [Serializable] public class Order : EntityBase
    {
        /// <summary>
        /// This fixed table name applies only to instances built with the public constructor.
        /// </summary>
        public Order() : base("FIS報案人詳細資料") { }

        protected Order(string name) : base(name) { }
        protected Order(FailureInfo resource, StreamContext type, Object parent) : base(resource, type, parent) { }
        protected Order(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override ExceptionInfo CreateWithContext(FailureInfo resource, StreamContext type, Object parent)
        {
            return new Order(resource, type, parent);
        }
        /// <summary>
        /// Follows the same copy rule as Item.Duplicate: the new Order is bound to the current
        /// instance's table name.
        /// </summary>
        protected override ExceptionInfo Duplicate()
        {
            return new Order(GetTableName());
        }
        /// <summary>
        /// Number is Order's only ErrorCodeValue column; the other six are CarrierHandle columns.
        /// </summary>
        public ErrorCodeValue Number { get { return (ErrorCodeValue)(GetMappedTable().GetColumn(5100001)); } }
        public CarrierHandle Total { get { return (CarrierHandle)(GetMappedTable().GetColumn(5100002)); } }
        public CarrierHandle Tax { get { return (CarrierHandle)(GetMappedTable().GetColumn(5100003)); } }
        public CarrierHandle Discount { get { return (CarrierHandle)(GetMappedTable().GetColumn(5100004)); } }
        public CarrierHandle Shipping { get { return (CarrierHandle)(GetMappedTable().GetColumn(5100005)); } }
        public CarrierHandle Subtotal { get { return (CarrierHandle)(GetMappedTable().GetColumn(5100006)); } }
        public CarrierHandle Notes { get { return (CarrierHandle)(GetMappedTable().GetColumn(5100007)); } }

        public static readonly Key NumberKey;
        public static readonly Key TotalKey;
        public static readonly Key TaxKey;
        public static readonly Key DiscountKey;
        public static readonly Key ShippingKey;
        public static readonly Key SubtotalKey;
        public static readonly Key NotesKey;

        /// <summary>
        /// Each key repeats its property's id, from 5100001 for Number up to 5100007 for Notes.
        /// </summary>
        static Order()
        {
            NumberKey = new Key(5100001);
            TotalKey = new Key(5100002);
            TaxKey = new Key(5100003);
            DiscountKey = new Key(5100004);
            ShippingKey = new Key(5100005);
            SubtotalKey = new Key(5100006);
            NotesKey = new Key(5100007);
        }
    }
}
namespace Billing
{
    /// <summary>
    /// Invoice links to an Item through LineItem; all its other properties return column objects.
    /// </summary>
    [Serializable] public class Invoice : EntityBase
    {
        public Invoice() : base("FIS來函資料") { }

        protected Invoice(string name) : base(name) { }
        protected Invoice(FailureInfo resource, StreamContext type, Object parent) : base(resource, type, parent) { }
        protected Invoice(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override ExceptionInfo CreateWithContext(FailureInfo resource, StreamContext type, Object parent)
        {
            return new Invoice(resource, type, parent);
        }
        protected override ExceptionInfo Duplicate()
        {
            return new Invoice(GetTableName());
        }
        public ErrorCodeValue InvoiceNumber { get { return (ErrorCodeValue)(GetMappedTable().GetColumn(5100001)); } }
        /// <summary>
        /// The amount columns 5140002 to 5140004 come back as column objects, so callers receive
        /// the column, not a stored number.
        /// </summary>
        public CarrierHandle AmountDue { get { return (CarrierHandle)(GetMappedTable().GetColumn(5140002)); } }
        public CarrierHandle AmountPaid { get { return (CarrierHandle)(GetMappedTable().GetColumn(5140003)); } }
        public CarrierHandle TaxTotal { get { return (CarrierHandle)(GetMappedTable().GetColumn(5140004)); } }
        /// <summary>
        /// The getter casts the stored value to Item: null stays null, and any other type throws
        /// InvalidCastException.
        /// </summary>
        public Item LineItem {
            get { return (Item)GetMappedTable().GetColumn(5140005).GetValue(); }
            set { GetMappedTable().GetColumn(5140005).SetValue(value); }
        }

        public static readonly Key InvoiceNumberKey;
        public static readonly Key AmountDueKey;
        public static readonly Key AmountPaidKey;
        public static readonly Key TaxTotalKey;
        public static readonly Key LineItemKey;

        /// <summary>
        /// Keep each key in step with its property's id whenever a column id changes.
        /// </summary>
        static Invoice()
        {
            InvoiceNumberKey = new Key(5100001);
            AmountDueKey = new Key(5140002);
            AmountPaidKey = new Key(5140003);
            TaxTotalKey = new Key(5140004);
            LineItemKey = new Key(5140005);
        }
    }
}
namespace Sales
{
    /// <summary>
    /// Receipt uses ids 5740001 to 5740004 and links to an Item through ReceivedItem.
    /// </summary>
    [Serializable] public class Receipt : EntityBase
    {
        public Receipt() : base("FIS調閱備忘錄明細檔") { }

        protected Receipt(string name) : base(name) { }
        protected Receipt(FailureInfo resource, StreamContext type, Object parent) : base(resource, type, parent) { }
        protected Receipt(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override ExceptionInfo CreateWithContext(FailureInfo resource, StreamContext type, Object parent)
        {
            return new Receipt(resource, type, parent);
        }
        protected override ExceptionInfo Duplicate()
        {
            return new Receipt(GetTableName());
        }
        public ErrorCodeValue ReceiptNumber { get { return (ErrorCodeValue)(GetMappedTable().GetColumn(5740001)); } }
        public CarrierHandle Amount { get { return (CarrierHandle)(GetMappedTable().GetColumn(5740002)); } }
        /// <summary>
        /// IsPaid uses 5740004, while ReceivedItem, declared after it, uses 5740003, so the ids do
        /// not follow declaration order.
        /// </summary>
        public FlagValue IsPaid { get { return (FlagValue)(GetMappedTable().GetColumn(5740004)); } }
        /// <summary>
        /// Follows the same reference pattern as Invoice.LineItem: a stored value that is not an
        /// Item fails the cast on read.
        /// </summary>
        public Item ReceivedItem {
            get { return (Item)GetMappedTable().GetColumn(5740003).GetValue(); }
            set { GetMappedTable().GetColumn(5740003).SetValue(value); }
        }

        public static readonly Key ReceiptNumberKey;
        public static readonly Key AmountKey;
        public static readonly Key IsPaidKey;
        public static readonly Key ReceivedItemKey;

        /// <summary>
        /// The keys are assigned in property order, not in id order.
        /// </summary>
        static Receipt()
        {
            ReceiptNumberKey = new Key(5740001);
            AmountKey = new Key(5740002);
            IsPaidKey = new Key(5740004);
            ReceivedItemKey = new Key(5740003);
        }
    }
}
namespace Customers2
{
    /// <summary>
    /// Customer uses ids 5120001 to 5120005. Item.Buyer points to it, and it points to a Supplier.
    /// </summary>
    [Serializable] public class Customer : EntityBase
    {
        public Customer() : base("FIS受調閱單明細檔") { }

        protected Customer(string name) : base(name) { }
        protected Customer(FailureInfo resource, StreamContext type, Object parent) : base(resource, type, parent) { }
        protected Customer(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override ExceptionInfo CreateWithContext(FailureInfo resource, StreamContext type, Object parent)
        {
            return new Customer(resource, type, parent);
        }
        protected override ExceptionInfo Duplicate()
        {
            return new Customer(GetTableName());
        }
        /// <summary>
        /// In each of the six classes, the property for the lowest id is typed ErrorCodeValue, as
        /// CustomerName is here.
        /// </summary>
        public ErrorCodeValue CustomerName { get { return (ErrorCodeValue)(GetMappedTable().GetColumn(5120001)); } }
        public CarrierHandle Email { get { return (CarrierHandle)(GetMappedTable().GetColumn(5120002)); } }
        public CarrierHandle Phone { get { return (CarrierHandle)(GetMappedTable().GetColumn(5120003)); } }
        public CarrierHandle CreditLimit { get { return (CarrierHandle)(GetMappedTable().GetColumn(5120004)); } }
        /// <summary>
        /// The getter casts the stored value to Supplier. The setter passes the given Supplier to
        /// SetValue as is.
        /// </summary>
        public Supplier PreferredSupplier {
            get { return (Supplier)GetMappedTable().GetColumn(5120005).GetValue(); }
            set { GetMappedTable().GetColumn(5120005).SetValue(value); }
        }

        public static readonly Key CustomerNameKey;
        public static readonly Key EmailKey;
        public static readonly Key PhoneKey;
        public static readonly Key CreditLimitKey;
        public static readonly Key PreferredSupplierKey;

        /// <summary>
        /// Each key mirrors its property's id; a mismatch would make the key and the property name
        /// different columns.
        /// </summary>
        static Customer()
        {
            CustomerNameKey = new Key(5120001);
            EmailKey = new Key(5120002);
            PhoneKey = new Key(5120003);
            CreditLimitKey = new Key(5120004);
            PreferredSupplierKey = new Key(5120005);
        }
    }
}
namespace Procurement
{
    /// <summary>
    /// Item.Vendor and Customer.PreferredSupplier point to Supplier, and Supplier in turn points to
    /// Order through LastOrder.
    /// </summary>
    [Serializable] public class Supplier : EntityBase
    {
        public Supplier() : base("FIS調閱單資料") { }

        protected Supplier(string name) : base(name) { }
        protected Supplier(FailureInfo resource, StreamContext type, Object parent) : base(resource, type, parent) { }
        protected Supplier(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override ExceptionInfo CreateWithContext(FailureInfo resource, StreamContext type, Object parent)
        {
            return new Supplier(resource, type, parent);
        }
        protected override ExceptionInfo Duplicate()
        {
            return new Supplier(GetTableName());
        }
        public ErrorCodeValue SupplierName { get { return (ErrorCodeValue)(GetMappedTable().GetColumn(5110001)); } }
        public CarrierHandle Contact { get { return (CarrierHandle)(GetMappedTable().GetColumn(5110002)); } }
        public CarrierHandle Address { get { return (CarrierHandle)(GetMappedTable().GetColumn(5110003)); } }
        public CarrierHandle Rating { get { return (CarrierHandle)(GetMappedTable().GetColumn(5110004)); } }
        public CarrierHandle LeadTime { get { return (CarrierHandle)(GetMappedTable().GetColumn(5110005)); } }
        /// <summary>
        /// LastOrder (5110006) is Supplier's only reference column; ids 5110001 to 5110005 return
        /// column objects.
        /// </summary>
        public Order LastOrder {
            get { return (Order)GetMappedTable().GetColumn(5110006).GetValue(); }
            set { GetMappedTable().GetColumn(5110006).SetValue(value); }
        }

        public static readonly Key SupplierNameKey;
        public static readonly Key ContactKey;
        public static readonly Key AddressKey;
        public static readonly Key RatingKey;
        public static readonly Key LeadTimeKey;
        public static readonly Key LastOrderKey;

        /// <summary>
        /// The ids here must stay equal to those in the property getters above, from 5110001 to
        /// 5110006.
        /// </summary>
        static Supplier()
        {
            SupplierNameKey = new Key(5110001);
            ContactKey = new Key(5110002);
            AddressKey = new Key(5110003);
            RatingKey = new Key(5110004);
            LeadTimeKey = new Key(5110005);
            LastOrderKey = new Key(5110006);
        }
    }
}
