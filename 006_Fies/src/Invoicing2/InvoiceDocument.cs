/*
 * Invoice entity that links a customer record, a report summary and a ledger summary through
 * fields fetched by id from the base collection. Title and Quantity expose the field objects,
 * while Customer, Payment and Account get and set the values inside their fields and cast them on
 * read. Account holds a LedgerSummary whose Invoice property in turn holds an InvoiceDocument, so
 * the two can refer to each other. Initialization gives Quantity a default of 0 after the base
 * step.
 */
namespace Invoicing2 {
    using System;
    using System.Text;
    using System.Runtime.Serialization;
    using EntityModel;
    using Invoicing;
    using Ledger;
    using Telemetry.Reports;

    [Serializable]
    public class InvoiceDocument : EntityBase {
        public static readonly Key TitleKey;
        public static readonly Key QuantityKey;
        public static readonly Key CustomerKey;
        public static readonly Key PaymentKey;
        public static readonly Key AccountKey;

        public InvoiceDocument() : 
                base(Protect_System.ResourceStrings.GetString(51)) {
        }
        
        protected InvoiceDocument(string entityName) : 
                base(entityName) {
        }
        
        protected InvoiceDocument(FailureInfo failure, StreamContext context, object state) : 
                base(failure, context, state) {
        }
        
        protected InvoiceDocument(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext streamingContext) : 
                base(info, streamingContext) {
        }
        
        protected override ExceptionInfo CreateCopy(FailureInfo failure, StreamContext context, object state) {
            return new InvoiceDocument(failure, context, state);
        }
        
        protected override ExceptionInfo CloneCore() {
            // The clone is built from the table name alone, through the protected constructor that
            // takes the name directly instead of looking it up as a resource string.
            return new InvoiceDocument(base.GetTableName());
        }
        
        public ErrorCodeValue Title {
            get {
                return ((ErrorCodeValue)(this.GetFields().GetField(5440001)));
            }
        }
        
        public FlagValue Quantity {
            get {
                // Quantity reads id 5440004 while Customer uses 5440002, so field ids do not
                // follow declaration order; QuantityKey holds the same 5440004.
                return ((FlagValue)(this.GetFields().GetField(5440004)));
            }
        }
        
        public InvoiceRecord Customer {
            get {
                return ((InvoiceRecord)(this.GetFields().GetField(5440002).GetValue()));
            }
            set {
                this.GetFields().GetField(5440002).SetValue(value);
            }
        }
        
        public ReportSummary Payment {
            get {
                return ((ReportSummary)(this.GetFields().GetField(5440003).GetValue()));
            }
            set {
                this.GetFields().GetField(5440003).SetValue(value);
            }
        }
        
        public LedgerSummary Account {
            get {
                // Reading casts the stored value to LedgerSummary, and a value of any other type
                // makes the cast throw.
                return ((LedgerSummary)(this.GetFields().GetField(5440005).GetValue()));
            }
            set {
                this.GetFields().GetField(5440005).SetValue(value);
            }
        }
        
        /// <summary>
        /// The base initialization runs first, and only then is the default of 0 set on the
        /// Quantity field object.
        /// </summary>
        protected override void InitializeCore() {
            base.InitializeCore();
            Quantity.SetDefault(0);
        }
        static InvoiceDocument() {
            TitleKey = new Key(5440001);
            QuantityKey = new Key(5440004);
            CustomerKey = new Key(5440002);
            PaymentKey = new Key(5440003);
            AccountKey = new Key(5440005);
        }
    }
}
