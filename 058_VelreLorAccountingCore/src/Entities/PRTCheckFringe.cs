using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Gets or sets an entity key that represents the physical entity PRTCheckFringe.
    /// </summary>
    public class PRTCheckFringeKey 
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
        /// Gets or sets an attribute that represents the physical attribute Fringe_ID
        /// </summary>
        public String Fringe_ID { get; set; }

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
        /// Initializes a new instance of the <see cref="PRTCheckFringeKey"/> class.
        /// </summary>
        public PRTCheckFringeKey()
        {
        }

    } /* class */

    /// <summary>
    /// Gets or sets an entity that represents the physical entity PRTCheckFringe.
    /// </summary>
    public class PRTCheckFringe : EntityBase<PRTCheckFringeKey>
    {
        /// <summary>
        /// Every column lives in this one value-type block. Until set, the numbers are 0, the
        /// strings and Period_End_Date are null, and DateTimeStamp is DateTime.MinValue.
        /// </summary>
        private struct PRTCheckFringeData
        {
            internal String Employee;
            /// <summary>
            /// Period_End_Date is nullable yet part of the key, so this class accepts a key whose
            /// date is null.
            /// </summary>
            internal Nullable<DateTime> Period_End_Date;
            /// <summary>
            /// Int16 limits Check_Sequence to -32768 through 32767.
            /// </summary>
            internal Int16 Check_Sequence;
            internal String Fringe_ID;
            internal String Union_ID;
            internal String Union_Local;
            internal String Union_Class;
            /// <summary>
            /// Amount and Basis are binary doubles, so decimal amounts are not held exactly: 0.1 +
            /// 0.2 gives 0.30000000000000004.
            /// </summary>
            internal Double Amount;
            internal Double Basis;
            internal String Liability_Account;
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
        private PRTCheckFringeData _data;


        /// <summary>
        /// Gets or sets the Primary Key of this Entity.
        /// </summary>
        public override PRTCheckFringeKey PrimaryKey
        {
            // The key has seven parts. One check, identified by Employee, Period_End_Date and
            // Check_Sequence, can hold the same Fringe_ID once for each union, local and class.
            // Each read returns a new key object.
            get { return new PRTCheckFringeKey {Employee = Employee, Period_End_Date = Period_End_Date, Check_Sequence = Check_Sequence, Fringe_ID = Fringe_ID, Union_ID = Union_ID, Union_Local = Union_Local, Union_Class = Union_Class}; }
            set
            {
                // The seven parts are copied in this order, each raising its own notice, so one
                // key assignment raises eight notices. PrimaryKey comes last, after every part is
                // set. A null key throws NullReferenceException before anything changes.
                Employee = value.Employee;
                Period_End_Date = value.Period_End_Date;
                Check_Sequence = value.Check_Sequence;
                Fringe_ID = value.Fringe_ID;
                Union_ID = value.Union_ID;
                Union_Local = value.Union_Local;
                Union_Class = value.Union_Class;
                OnPropertyChanged("PrimaryKey");
            }
        }


        /// <summary>
        /// Gets the description value of the given property using DescriptionAttribute property.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>The description of the given property or null if no description is defined.</returns>
        /// <exception cref="ArgumentNullException">The argument 'propertyName'</exception>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // The check runs first so the exception names this method's argument rather than the
            // dictionary's.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string description;
            // For a name with no entry, description stays null and null is returned. Matching is
            // case-sensitive.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
            return description;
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
        /// Gets or sets an attribute that represents the physical attribute Union_ID
        /// </summary>
        [Description("Union ID")]
        public String Union_ID
        {
            get { return _data.Union_ID; }
            set
            {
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
        /// Gets or sets an attribute that represents the physical attribute Liability_Account
        /// </summary>
        [Description("Liability Account")]
        public String Liability_Account
        {
            get { return _data.Liability_Account; }
            set
            {
                _data.Liability_Account = value;
                OnPropertyChanged("Liability_Account");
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
            // Until assigned, this returns DateTime.MinValue. It has no map entry, so the
            // description lookup returns null for it.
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
        public PRTCheckFringe() { }
        #endregion

        #region Helper member declarations

        /// <summary>
        /// Entries are kept by hand, apart from the Description attributes, so add one for every
        /// new or renamed property. A duplicate key throws when the type is first used, and the
        /// entries stay changeable despite readonly.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>() { { "Employee", "Employee"},{ "Period_End_Date", "Period End Date"},{ "Check_Sequence", "Check Sequence"},{ "Fringe_ID", "Fringe ID"},{ "Union_ID", "Union ID"},{ "Union_Local", "Union Local"},{ "Union_Class", "Union Class"},{ "Amount", "Amount"},{ "Basis", "Basis"},{ "Liability_Account", "Liability Account"},{ "Source", "Source"},{ "Operator_Stamp", "Operator Stamp"},{ "Row_ID", "Row ID"},{ "Row_Version", "Row Version"}};
        #endregion

    } /* class */
} /* namespace */
