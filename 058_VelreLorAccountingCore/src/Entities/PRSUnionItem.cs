using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Gets or sets an entity key that represents the physical entity PRSUnionItem.
    /// </summary>
    public class PRSUnionItemKey 
    {
        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Union_ID
        /// </summary>
        public String Union_ID { get; set; }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Union_Local
        /// </summary>
        public String Union_Local { get; set; }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Union_Class
        /// </summary>
        public String Union_Class { get; set; }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Item_Sequence
        /// </summary>
        public Byte Item_Sequence { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PRSUnionItemKey"/> class.
        /// </summary>
        public PRSUnionItemKey()
        {
        }

    } /* class */

    /// <summary>
    /// Gets or sets an entity that represents the physical entity PRSUnionItem.
    /// </summary>
    public class PRSUnionItem : EntityBase<PRSUnionItemKey>
    {
        /// <summary>
        /// Every column lives in this one value-type block. Until set, the numeric fields are 0,
        /// the strings are null and DateTimeStamp is DateTime.MinValue.
        /// </summary>
        private struct PRSUnionItemData
        {
            internal String Union_ID;
            internal String Union_Local;
            internal String Union_Class;
            /// <summary>
            /// Byte limits Item_Sequence to 0 through 255, so one union, local and class can hold
            /// at most 256 items.
            /// </summary>
            internal Byte Item_Sequence;
            /// <summary>
            /// Pay_ID, Deduction_ID and Fringe_ID sit side by side on every item. Nothing in this
            /// class requires any one of them to be set or blank.
            /// </summary>
            internal String Pay_ID;
            internal String Deduction_ID;
            internal String Fringe_ID;
            /// <summary>
            /// Calc_Method, Frequency and Period are stored as raw Int16 codes. This class does not
            /// check them against any list of values.
            /// </summary>
            internal Int16 Calc_Method;
            /// <summary>
            /// Amount and Limit are binary doubles, so decimal amounts are not held exactly: 0.1 +
            /// 0.2 gives 0.30000000000000004. Formula is stored as text and is not evaluated here.
            /// </summary>
            internal Double Amount;
            internal String Formula;
            internal Int16 Frequency;
            internal Double Limit;
            internal Int16 Period;
            internal String Account;
            internal String Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal String Row_Version;
        };
        /// <summary>
        /// This must stay a mutable field, because the setters assign into its members in place.
        /// </summary>
        private PRSUnionItemData _data;


        /// <summary>
        /// Gets or sets the Primary Key of this Entity.
        /// </summary>
        public override PRSUnionItemKey PrimaryKey
        {
            // The key has four parts: the union class plus Item_Sequence. Each read returns a new
            // key object, so editing it leaves this record unchanged.
            get { return new PRSUnionItemKey {Union_ID = Union_ID, Union_Local = Union_Local, Union_Class = Union_Class, Item_Sequence = Item_Sequence}; }
            set
            {
                // Each part is copied in turn and raises its own notice, then PrimaryKey is raised
                // once all four are set. A null key throws NullReferenceException before anything
                // changes.
                Union_ID = value.Union_ID;
                Union_Local = value.Union_Local;
                Union_Class = value.Union_Class;
                Item_Sequence = value.Item_Sequence;
                OnPropertyChanged("PrimaryKey");
            }
        }


        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Union_ID
        /// </summary>
        [Description("Union ID")]
        public String Union_ID
        {
            get { return _data.Union_ID; }
            set
            {
                // Assigning the value already held still raises a change notice; no setter here
                // compares old and new.
                _data.Union_ID = value;
                OnPropertyChanged("Union_ID");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Union_Local
        /// </summary>
        [Description("Union Local")]
        public String Union_Local
        {
            get { return _data.Union_Local; }
            set
            {
                _data.Union_Local = value;
                OnPropertyChanged("Union_Local");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Union_Class
        /// </summary>
        [Description("Union Class")]
        public String Union_Class
        {
            get { return _data.Union_Class; }
            set
            {
                _data.Union_Class = value;
                OnPropertyChanged("Union_Class");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Item_Sequence
        /// </summary>
        [Description("Item Sequence")]
        public Byte Item_Sequence
        {
            get { return _data.Item_Sequence; }
            set
            {
                // A caller holding a wider integer must cast it to byte. In an unchecked context,
                // (byte)256 wraps to 0 and (byte)300 to 44.
                _data.Item_Sequence = value;
                OnPropertyChanged("Item_Sequence");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Pay_ID
        /// </summary>
        [Description("Pay ID")]
        public String Pay_ID
        {
            get { return _data.Pay_ID; }
            set
            {
                _data.Pay_ID = value;
                OnPropertyChanged("Pay_ID");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Deduction_ID
        /// </summary>
        [Description("Deduction ID")]
        public String Deduction_ID
        {
            get { return _data.Deduction_ID; }
            set
            {
                _data.Deduction_ID = value;
                OnPropertyChanged("Deduction_ID");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Fringe_ID
        /// </summary>
        [Description("Fringe ID")]
        public String Fringe_ID
        {
            get { return _data.Fringe_ID; }
            set
            {
                _data.Fringe_ID = value;
                OnPropertyChanged("Fringe_ID");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Calc_Method
        /// </summary>
        [Description("Calc Method")]
        public Int16 Calc_Method
        {
            get { return _data.Calc_Method; }
            set
            {
                _data.Calc_Method = value;
                OnPropertyChanged("Calc_Method");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Amount
        /// </summary>
        [Description("Amount")]
        public Double Amount
        {
            get { return _data.Amount; }
            set
            {
                _data.Amount = value;
                OnPropertyChanged("Amount");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Formula
        /// </summary>
        [Description("Formula")]
        public String Formula
        {
            get { return _data.Formula; }
            set
            {
                _data.Formula = value;
                OnPropertyChanged("Formula");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Frequency
        /// </summary>
        [Description("Frequency")]
        public Int16 Frequency
        {
            get { return _data.Frequency; }
            set
            {
                _data.Frequency = value;
                OnPropertyChanged("Frequency");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Limit
        /// </summary>
        [Description("Limit")]
        public Double Limit
        {
            get { return _data.Limit; }
            set
            {
                _data.Limit = value;
                OnPropertyChanged("Limit");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Period
        /// </summary>
        [Description("Period")]
        public Int16 Period
        {
            get { return _data.Period; }
            set
            {
                _data.Period = value;
                OnPropertyChanged("Period");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Account
        /// </summary>
        [Description("Account")]
        public String Account
        {
            get { return _data.Account; }
            set
            {
                _data.Account = value;
                OnPropertyChanged("Account");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Operator_Stamp
        /// </summary>
        [Description("Operator Stamp")]
        public String Operator_Stamp
        {
            get { return _data.Operator_Stamp; }
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute DateTimeStamp
        /// </summary>
        public override DateTime DateTimeStamp
        {
            // Until assigned, this returns DateTime.MinValue, not null, because the type is not
            // nullable.
            get { return _data.DateTimeStamp; }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Row_ID
        /// </summary>
        [Description("Row ID")]
        public override string Row_ID
        {
            get { return _data.Row_ID; }
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }
        }
        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Record_Version
        /// </summary>
        [Description("Record Version")]
        public String Row_Version
        {
            get { return _data.Row_Version; }
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }
        }
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public PRSUnionItem() { }
        #endregion

    } /* class */
} /* namespace */
