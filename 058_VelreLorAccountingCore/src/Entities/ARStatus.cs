/*
 * Holds one customer's accounts-receivable status row as a mutable entity that keeps all of its
 * values in a single private struct field. Every property except PrimaryKey reads its struct
 * member directly. On set, it writes the member and then passes the property's own name to
 * OnPropertyChanged. PrimaryKey is never stored: each read assembles it from Customer, StatusType,
 * StatusDate and StatusSeq, and each write spreads it back into those four properties. Two nested
 * enums give names to the numeric codes that the Int16 StatusType and Status properties hold.
 */
namespace VelreLor.AccountingCore.Entities
{
    using System;

    /// <summary>Outstanding Invoices and AR transactions by customer</summary>
    public class ARStatus : EntityBase<ARStatusKey>
    {
        /// <summary>
        /// Groups every stored value so the class has a single field. Because _data is a field of
        /// the class, the properties below read and write its members in place rather than on a
        /// copy. Before any set, strings and nullable dates are null, numbers are 0, flags are
        /// false, and _DateTimeStamp is DateTime.MinValue.
        /// </summary>
        private struct ARStatusData
        {
            internal string _Customer;
            /// <summary>
            /// Holds a StatusTypeValues code as a plain Int16. Nothing in this class checks that a
            /// stored value matches a member, and the default 0 matches none.
            /// </summary>
            internal System.Int16 _StatusType;
            /// <summary>
            /// Nullable, so a row can carry no date, as the StatusDate summary describes for type
            /// 3. A null date still takes part in the primary key.
            /// </summary>
            internal System.Nullable<System.DateTime> _StatusDate;
            /// <summary>
            /// Unsigned 16-bit, so it ranges from 0 to 65535. It is the fourth key part and tells
            /// apart rows that share the same customer, type and date.
            /// </summary>
            internal System.UInt16 _StatusSeq;
            /// <summary>
            /// Holds a StatusValues code. As with _StatusType, the default 0 names no member.
            /// </summary>
            internal System.Int16 _Status;
            internal string _Invoice;
            internal string _Draw;
            internal string _Contract;
            internal string _ContractItem;
            internal string _Job;
            internal string _Extra;
            internal string _CostCode;
            internal System.Nullable<System.DateTime> _DueDate;
            internal System.Nullable<System.DateTime> _DiscountDate;
            /// <summary>
            /// Money values are binary doubles, so a sum such as 0.1 + 0.2 yields
            /// 0.30000000000000004, and an exact equality test between computed balances can fail.
            /// </summary>
            internal System.Double _Amount;
            internal System.Double _Discount;
            internal System.Double _FinanceCharge;
            internal System.Double _CashReceipt;
            internal System.Double _Adjustment;
            internal System.Double _RetainageHeld;
            internal System.Double _RetainageBilled;
            internal System.Double _Reserved;
            /// <summary>
            /// Stored, not derived: nothing in this class computes it from _Amount, _CashReceipt,
            /// _Adjustment or the other amounts, so it changes only when assigned.
            /// </summary>
            internal System.Double _OutstandingAmount;
            internal System.Double _OutstandngFincChrgAmnt;
            /// <summary>
            /// The three flags are independent of each other, and nothing in this class ties
            /// _BLInvoice and _SMInvoice together.
            /// </summary>
            internal System.Boolean _BLInvoice;
            internal System.Boolean _BLInvoiceChanged;
            internal System.Boolean _SMInvoice;
            internal System.Nullable<System.DateTime> _GenerationDate;
            /// <summary>
            /// Like _StatusSeq, these counters are UInt16 and top out at 65535. Adding 1 to 65535
            /// wraps to 0 in an unchecked context or throws OverflowException in a checked one.
            /// </summary>
            internal System.UInt16 _GenerationSeq;
            internal System.UInt16 _LastActvtySeq;
            internal System.UInt16 _LastDistSeq;
            internal string _OperatorStamp;
            /// <summary>
            /// Must stay a non-nullable DateTime to match the type of the overridden DateTimeStamp
            /// property it backs.
            /// </summary>
            internal System.DateTime _DateTimeStamp;
        }

        /// <summary>
        /// With NotUsed set to 1, the later members count on from it: Invoice is 2, Prepayment 3
        /// and Unapplied 4, the type numbers cited in the StatusDate summary. StatusType is an
        /// Int16, so comparing needs a cast; for example, (short)StatusTypeValues.Invoice gives 2.
        /// </summary>
        public enum StatusTypeValues
        {
            NotUsed = 1,
            Invoice,
            Prepayment,
            Unapplied
        }

        /// <summary>
        /// Members number from 1: PendingPost 1, Unpaid 2, Paid 3, Held 4, Voided 5. Cast a member
        /// to Int16 to compare it with Status.
        /// </summary>
        public enum StatusValues
        {
            PendingPost = 1,
            Unpaid,
            Paid,
            Held,
            Voided
        }

        /// <summary>
        /// Only individual members of this struct are ever assigned; the field is never replaced as
        /// a whole.
        /// </summary>
        private ARStatus.ARStatusData _data;

        /// <summary>Gets or sets the primary key.</summary>
        /// <value>The primary key.</value>
        public override ARStatusKey PrimaryKey
        {
            get 
            { 
                // A new key object is built from the current property values on every read, so
                // changing the returned key's members leaves this entity untouched. To change the
                // key, assign PrimaryKey or the four properties themselves.
                return new ARStatusKey()
                {
                    Customer = this.Customer,
                    StatusType = this.StatusType,
                    StatusDate = this.StatusDate,
                    StatusSeq = this.StatusSeq
                };
            }
            set
            {
                // A null key makes value.Customer throw NullReferenceException before anything is
                // assigned.
                this.Customer = value.Customer;
                this.StatusType = value.StatusType;
                this.StatusDate = value.StatusDate;
                this.StatusSeq = value.StatusSeq;
                // Each of the four assignments above goes through a property and notifies on its
                // own, so one key assignment makes five OnPropertyChanged calls. A handler for the
                // Customer call still sees the old StatusType, StatusDate and StatusSeq; only this
                // last call sees the complete new key.
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>Customer (cus)</summary>
        public string Customer
        {
            get { return _data._Customer; }
            // Every setter in this class stores first and then notifies, so a listener that reads
            // the property during the notification sees the new value. No setter compares old and
            // new values, so assigning an unchanged value still notifies.
            set
            {
                // Customer is one of the four key parts, so assigning it changes what the next
                // PrimaryKey read returns without any PrimaryKey notification. The same holds for
                // StatusType, StatusDate and StatusSeq.
                _data._Customer = value;
                this.OnPropertyChanged("Customer");
            }
        }

        /// <summary>Type of status row</summary>
        public System.Int16 StatusType
        {
            get { return _data._StatusType; }
            set
            {
                _data._StatusType = value;
                this.OnPropertyChanged("StatusType");
            }
        }

        /// <summary>Invoice date for status type 2; Payment date for status type 4; Type 3 (prepayment) blank</summary>
        public System.Nullable<System.DateTime> StatusDate
        {
            get { return _data._StatusDate; }
            set
            {
                _data._StatusDate = value;
                this.OnPropertyChanged("StatusDate");
            }
        }

        /// <summary>
        /// Sequence number for StatusDate, type 2 events is really only needed for staring
        /// at a specific row when downloading
        /// </summary>
        public System.UInt16 StatusSeq
        {
            get { return _data._StatusSeq; }
            set
            {
                _data._StatusSeq = value;
                this.OnPropertyChanged("StatusSeq");
            }
        }

        /// <summary>Pending post, unpaid, paid, void, held</summary>
        public System.Int16 Status
        {
            get { return _data._Status; }
            set
            {
                _data._Status = value;
                this.OnPropertyChanged("Status");
            }
        }

        /// <summary>Invoice generated (INV or PRE for type 3 prepayment)</summary>
        public string Invoice
        {
            get { return _data._Invoice; }
            set
            {
                _data._Invoice = value;
                this.OnPropertyChanged("Invoice");
            }
        }

        /// <summary>Draw Number</summary>
        public string Draw
        {
            get { return _data._Draw; }
            set
            {
                _data._Draw = value;
                this.OnPropertyChanged("Draw");
            }
        }

        /// <summary>Contract number</summary>
        public string Contract
        {
            get { return _data._Contract; }
            set
            {
                _data._Contract = value;
                this.OnPropertyChanged("Contract");
            }
        }

        /// <summary>Contract line item</summary>
        public string ContractItem
        {
            get { return _data._ContractItem; }
            set
            {
                _data._ContractItem = value;
                this.OnPropertyChanged("ContractItem");
            }
        }

        /// <summary>Job (or Customer sold to when line item job is not used)</summary>
        public string Job
        {
            get { return _data._Job; }
            set
            {
                _data._Job = value;
                this.OnPropertyChanged("Job");
            }
        }

        /// <summary>Cost plus job extra</summary>
        public string Extra
        {
            get { return _data._Extra; }
            set
            {
                _data._Extra = value;
                this.OnPropertyChanged("Extra");
            }
        }

        /// <summary>Constructon cost code</summary>
        public string CostCode
        {
            get { return _data._CostCode; }
            set
            {
                _data._CostCode = value;
                this.OnPropertyChanged("CostCode");
            }
        }

        /// <summary>Due date</summary>
        public System.Nullable<System.DateTime> DueDate
        {
            get { return _data._DueDate; }
            set
            {
                _data._DueDate = value;
                this.OnPropertyChanged("DueDate");
            }
        }

        /// <summary>Discount date</summary>
        public System.Nullable<System.DateTime> DiscountDate
        {
            get { return _data._DiscountDate; }
            set
            {
                _data._DiscountDate = value;
                this.OnPropertyChanged("DiscountDate");
            }
        }

        /// <summary>Original balance</summary>
        public System.Double Amount
        {
            get { return _data._Amount; }
            set
            {
                _data._Amount = value;
                this.OnPropertyChanged("Amount");
            }
        }

        /// <summary>Discount amount</summary>
        public System.Double Discount
        {
            get { return _data._Discount; }
            set
            {
                _data._Discount = value;
                this.OnPropertyChanged("Discount");
            }
        }

        /// <summary>Finance charge</summary>
        public System.Double FinanceCharge
        {
            get { return _data._FinanceCharge; }
            set
            {
                _data._FinanceCharge = value;
                this.OnPropertyChanged("FinanceCharge");
            }
        }

        /// <summary>Payments (including massive CM)</summary>
        public System.Double CashReceipt
        {
            get { return _data._CashReceipt; }
            set
            {
                _data._CashReceipt = value;
                this.OnPropertyChanged("CashReceipt");
            }
        }

        /// <summary>Adjustment amount</summary>
        public System.Double Adjustment
        {
            get { return _data._Adjustment; }
            set
            {
                _data._Adjustment = value;
                this.OnPropertyChanged("Adjustment");
            }
        }

        /// <summary>Retainage total</summary>
        public System.Double RetainageHeld
        {
            get { return _data._RetainageHeld; }
            set
            {
                _data._RetainageHeld = value;
                this.OnPropertyChanged("RetainageHeld");
            }
        }

        /// <summary>Retainage released</summary>
        public System.Double RetainageBilled
        {
            get { return _data._RetainageBilled; }
            set
            {
                _data._RetainageBilled = value;
                this.OnPropertyChanged("RetainageBilled");
            }
        }

        /// <summary>Reserved amount</summary>
        public System.Double Reserved
        {
            get { return _data._Reserved; }
            set
            {
                _data._Reserved = value;
                this.OnPropertyChanged("Reserved");
            }
        }

        /// <summary>Outstanding invoice</summary>
        public System.Double OutstandingAmount
        {
            get { return _data._OutstandingAmount; }
            set
            {
                _data._OutstandingAmount = value;
                this.OnPropertyChanged("OutstandingAmount");
            }
        }

        /// <summary>Outstanding finance charge</summary>
        public System.Double OutstandngFincChrgAmnt
        {
            get { return _data._OutstandngFincChrgAmnt; }
            set
            {
                _data._OutstandngFincChrgAmnt = value;
                this.OnPropertyChanged("OutstandngFincChrgAmnt");
            }
        }

        /// <summary>Construction invoice</summary>
        public System.Boolean BLInvoice
        {
            get { return _data._BLInvoice; }
            set
            {
                _data._BLInvoice = value;
                this.OnPropertyChanged("BLInvoice");
            }
        }

        /// <summary>Type status was changed</summary>
        public System.Boolean BLInvoiceChanged
        {
            get { return _data._BLInvoiceChanged; }
            set
            {
                _data._BLInvoiceChanged = value;
                this.OnPropertyChanged("BLInvoiceChanged");
            }
        }

        /// <summary>Service invoice</summary>
        public System.Boolean SMInvoice
        {
            get { return _data._SMInvoice; }
            set
            {
                _data._SMInvoice = value;
                this.OnPropertyChanged("SMInvoice");
            }
        }

        /// <summary>Date batch was generated</summary>
        public System.Nullable<System.DateTime> GenerationDate
        {
            get { return _data._GenerationDate; }
            set
            {
                _data._GenerationDate = value;
                this.OnPropertyChanged("GenerationDate");
            }
        }

        /// <summary>Generation sequence number</summary>
        public System.UInt16 GenerationSeq
        {
            get { return _data._GenerationSeq; }
            set
            {
                _data._GenerationSeq = value;
                this.OnPropertyChanged("GenerationSeq");
            }
        }

        /// <summary>Last transaction sequence</summary>
        public System.UInt16 LastActvtySeq
        {
            get { return _data._LastActvtySeq; }
            set
            {
                _data._LastActvtySeq = value;
                this.OnPropertyChanged("LastActvtySeq");
            }
        }

        /// <summary>Last distribution sequence</summary>
        public System.UInt16 LastDistSeq
        {
            get { return _data._LastDistSeq; }
            set
            {
                _data._LastDistSeq = value;
                this.OnPropertyChanged("LastDistSeq");
            }
        }

        /// <summary>Operator created</summary>
        public string OperatorStamp
        {
            get { return _data._OperatorStamp; }
            set
            {
                _data._OperatorStamp = value;
                this.OnPropertyChanged("OperatorStamp");
            }
        }

        /// <summary>Update datetimestamp</summary>
        public override System.DateTime DateTimeStamp
        {
            // Overrides the base property, so reading DateTimeStamp through an
            // EntityBase<ARStatusKey> reference reaches this struct member.
            get { return _data._DateTimeStamp; }
            set
            {
                _data._DateTimeStamp = value;
                this.OnPropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>Instantiate a new ArStatus detail</summary>
        public ARStatus() :
            base()
        {
        }
    }
}
