using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Gets or sets an entity key that represents the physical entity PRTCheckWorkersComp.
    /// </summary>
    public class PRTCheckWorkersCompKey 
    {
        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Employee
        /// </summary>
        public String Employee { get; set; }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Period_End_Date
        /// </summary>
        public Nullable<DateTime> Period_End_Date { get; set; }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Check_Sequence
        /// </summary>
        public Int16 Check_Sequence { get; set; }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Tax_ID
        /// </summary>
        public String Tax_ID { get; set; }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Fringe_ID
        /// </summary>
        public String Fringe_ID { get; set; }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute State
        /// </summary>
        public String State { get; set; }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute WC_Code
        /// </summary>
        public String WC_Code { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PRTCheckWorkersCompKey"/> class.
        /// </summary>
        public PRTCheckWorkersCompKey()
        {
        }

    } /* class */

    /// <summary>
    /// Gets or sets an entity that represents the physical entity PRTCheckWorkersComp.
    /// </summary>
    public class PRTCheckWorkersComp : EntityBase<PRTCheckWorkersCompKey>
    {
        /// <summary>
        /// Every column lives in this one value-type block. Until set, the numbers are 0, the
        /// strings and Period_End_Date are null, and DateTimeStamp is DateTime.MinValue.
        /// </summary>
        private struct PRTCheckWorkersCompData
        {
            internal String Employee;
            internal Nullable<DateTime> Period_End_Date;
            internal Int16 Check_Sequence;
            /// <summary>
            /// Tax_ID, Fringe_ID, State and WC_Code are all key parts. One check holds one row per
            /// combination of the four.
            /// </summary>
            internal String Tax_ID;
            internal String Fringe_ID;
            internal String State;
            internal String WC_Code;
            /// <summary>
            /// Amount and Basis are binary doubles, so decimal amounts are not held exactly: 0.1 +
            /// 0.2 gives 0.30000000000000004.
            /// </summary>
            internal Double Amount;
            internal Double Basis;
            /// <summary>
            /// Source is a raw Int16 code. This class does not check it against any list of values.
            /// </summary>
            internal Int16 Source;
            internal String Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal String Row_Version;
        };
        /// <summary>
        /// This must stay a mutable field, because the setters assign into its members in place.
        /// </summary>
        private PRTCheckWorkersCompData _data;


        /// <summary>
        /// Gets or sets the Primary Key of this Entity.
        /// </summary>
        public override PRTCheckWorkersCompKey PrimaryKey
        {
            // The key has seven parts, and Period_End_Date among them may be null. Each read
            // returns a new key object, so editing it leaves this record unchanged.
            get { return new PRTCheckWorkersCompKey {Employee = Employee, Period_End_Date = Period_End_Date, Check_Sequence = Check_Sequence, Tax_ID = Tax_ID, Fringe_ID = Fringe_ID, State = State, WC_Code = WC_Code}; }
            set
            {
                // Each part is copied in turn and raises its own notice, then PrimaryKey is raised
                // once all seven are set. A null key throws NullReferenceException before anything
                // changes.
                Employee = value.Employee;
                Period_End_Date = value.Period_End_Date;
                Check_Sequence = value.Check_Sequence;
                Tax_ID = value.Tax_ID;
                Fringe_ID = value.Fringe_ID;
                State = value.State;
                WC_Code = value.WC_Code;
                OnPropertyChanged("PrimaryKey");
            }
        }


        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Employee
        /// </summary>
        [Description("Employee")]
        public String Employee
        {
            get { return _data.Employee; }
            set
            {
                // Assigning the value already held still raises a change notice; no setter here
                // compares old and new.
                _data.Employee = value;
                OnPropertyChanged("Employee");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Period_End_Date
        /// </summary>
        [Description("Period End Date")]
        public Nullable<DateTime> Period_End_Date
        {
            get { return _data.Period_End_Date; }
            set
            {
                _data.Period_End_Date = value;
                OnPropertyChanged("Period_End_Date");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Check_Sequence
        /// </summary>
        [Description("Check Sequence")]
        public Int16 Check_Sequence
        {
            get { return _data.Check_Sequence; }
            set
            {
                _data.Check_Sequence = value;
                OnPropertyChanged("Check_Sequence");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Tax_ID
        /// </summary>
        [Description("Tax ID")]
        public String Tax_ID
        {
            get { return _data.Tax_ID; }
            set
            {
                _data.Tax_ID = value;
                OnPropertyChanged("Tax_ID");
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
        /// Gets or sets an attribute that represents the physical attribute State
        /// </summary>
        [Description("State")]
        public String State
        {
            get { return _data.State; }
            set
            {
                _data.State = value;
                OnPropertyChanged("State");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute WC_Code
        /// </summary>
        [Description("WC Code")]
        public String WC_Code
        {
            get { return _data.WC_Code; }
            set
            {
                _data.WC_Code = value;
                OnPropertyChanged("WC_Code");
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
        /// Gets or sets an attribute that represents the physical attribute Basis
        /// </summary>
        [Description("Basis")]
        public Double Basis
        {
            get { return _data.Basis; }
            set
            {
                _data.Basis = value;
                OnPropertyChanged("Basis");
            }
        }

        /// <summary>
        /// Gets or sets an attribute that represents the physical attribute Source
        /// </summary>
        [Description("Source")]
        public Int16 Source
        {
            get { return _data.Source; }
            set
            {
                _data.Source = value;
                OnPropertyChanged("Source");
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
        public PRTCheckWorkersComp() { }
        #endregion

    } /* class */
} /* namespace */
