using System;
using System.Collections;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities{

    /// <summary>
    /// GLMBaseAccount derives from the string-keyed base type and uses Base_Account directly as its
    /// key.
    /// </summary>
    public class GLMBaseAccountKey
    {
        public string Base_Account {get; set;}
    }

    /// <summary>
    /// Base Account represents a group of accounts with a common prefix or common 
    /// account structure.  Budgets and Activity can be retrieved for a group of accounts.
    /// </summary>
    public class GLMBaseAccount : EntityBaseNotesAndAttachments<string>
    {


        /// <summary>
        /// Returns the human readable description value of a property on this class.
        /// </summary>
        /// <param name="propertyName">The name of the property on this class to retrieve.
        /// This is restricted to being a member of the property descriptions
        /// dictionary, i.e. a property with a defined friendly field description.</param>
        /// <returns>If the property exists then the human readable description value, 
        /// otherwise <c>null</c>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">Thrown if the 
        /// <paramref name="propertyName"/> is <c>null</c>.</exception>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Same contract as the activity-history lookup: null throws ArgumentNullException with
            // this parameter's name, and an unknown name yields null.
            if (propertyName == null)
            {
                throw new System.ArgumentNullException("propertyName");
            }

            string returnValue;
            // The lookup is case-sensitive, and DateTimeStamp, Links and Notes have no entries, so
            // those names return null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out returnValue);
            return returnValue;
        }

        #region Properties

        /// <summary>
        /// standard account
        /// </summary>
        public string Base_Account
        {
            get { return _data.Base_Account; }
            set
            {
                // Base_Account is also the primary key. Assigning it changes PrimaryKey, but this
                // setter raises only "Base_Account".
                _data.Base_Account = value;
                OnPropertyChanged("Base_Account");
            }

        }

        /// <summary>
        /// account title
        /// </summary>
        public string Base_Account_Title
        {
            get { return _data.Base_Account_Title; }
            set
            {
                _data.Base_Account_Title = value;
                OnPropertyChanged("Base_Account_Title");
            }

        }

        /// <summary>
        /// account type
        /// </summary>
        public short Base_Account_Type
        {
            // Stored as a short code. This type does not restrict its range or give meaning to its
            // values.
            get { return _data.Base_Account_Type; }
            set
            {
                _data.Base_Account_Type = value;
                OnPropertyChanged("Base_Account_Type");
            }

        }

        /// <summary>
        /// Budget ok
        /// </summary>
        public bool Base_Store_Budgets
        {
            // These flags default to false when the record is new or not loaded, because the
            // struct fields start at default values.
            get { return _data.Base_Store_Budgets; }
            set
            {
                _data.Base_Store_Budgets = value;
                OnPropertyChanged("Base_Store_Budgets");
            }

        }

        /// <summary>
        /// Debit activity ok
        /// </summary>
        public bool Base_Store_Debit_Activity
        {
            get { return _data.Base_Store_Debit_Activity; }
            set
            {
                _data.Base_Store_Debit_Activity = value;
                OnPropertyChanged("Base_Store_Debit_Activity");
            }

        }

        /// <summary>
        /// Control account
        /// </summary>
        public bool Base_Control_Account
        {
            get { return _data.Base_Control_Account; }
            set
            {
                _data.Base_Control_Account = value;
                OnPropertyChanged("Base_Control_Account");
            }

        }

        /// <summary>
        /// Allow Entry Into Account from the General Journal
        /// </summary>
        public bool Allow_entry_in_GL
        {
            get { return _data.Allow_entry_in_GL; }
            set
            {
                _data.Allow_entry_in_GL = value;
                OnPropertyChanged("Allow_entry_in_GL");
            }

        }

        /// <summary>
        /// Summarize by Periods checkbox
        /// </summary>
        public bool Summarize_Activity_Ledger
        {
            get { return _data.Summarize_Activity_Ledger; }
            set
            {
                _data.Summarize_Activity_Ledger = value;
                OnPropertyChanged("Summarize_Activity_Ledger");
            }

        }

        /// <summary>
        /// Place up to 31 subsidiary accts (select list)
        /// </summary>
        public short Control_Account_Type
        {
            // A short code, not a count. This type does not check the limit named in the summary.
            get { return _data.Control_Account_Type; }
            set
            {
                _data.Control_Account_Type = value;
                OnPropertyChanged("Control_Account_Type");
            }

        }

        /// <summary>
        /// warning for negative values
        /// </summary>
        public short Warning_Level
        {
            // A short code with no range check here. Default is 0.
            get { return _data.Warning_Level; }
            set
            {
                _data.Warning_Level = value;
                OnPropertyChanged("Warning_Level");
            }

        }

        /// <summary>
        /// Allow entry to detail account
        /// </summary>
        public short Intercompany_Status
        {
            // A short code. Nothing in this type relates it to Allow_entry_in_GL.
            get { return _data.Intercompany_Status; }
            set
            {
                _data.Intercompany_Status = value;
                OnPropertyChanged("Intercompany_Status");
            }

        }

        /// <summary>
        /// operator ID
        /// </summary>
        public string Operator_Stamp
        {
            get { return _data.Operator_Stamp; }
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }

        }

        /// <summary>
        /// date-time
        /// </summary>
        public override System.DateTime DateTimeStamp
        {
            // Overrides the base member. Defaults to DateTime.MinValue until set.
            get { return _data.DateTimeStamp; }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }

        }

        /// <summary>
        /// internal record ID
        /// </summary>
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
        /// internal record version number
        /// </summary>
        public string Row_Version
        {
            get { return _data.Row_Version; }
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }

        }


        /// <summary>
        /// The key is the Base_Account value itself, so reading and writing PrimaryKey act on the
        /// same field. A null key is stored as-is.
        /// </summary>
        public override string PrimaryKey
        {
            get
            {
               return Base_Account ;
            }
            set
            {
                // Assigning through the property raises "Base_Account" first, then "PrimaryKey"
                // below.
                Base_Account = value;
                OnPropertyChanged("PrimaryKey");
            }
        }
        /// <summary>
        /// Links is an auto-property that lives outside _data. Setting it raises no change
        /// notification, and it has no description entry.
        /// </summary>
        public override ArrayList Links { get; set; }

        /// <summary>
        /// Notes, like Links, is outside _data and raises no change notification when assigned.
        /// </summary>
        public override string Notes { get; set; }

        #endregion
        /// <summary>
        /// Holds values for all fields in GLMBaseAccount
        /// </summary>
        private struct GLMBaseAccountData
        {
            /// <summary>
            /// The fields mirror the public properties except Links and Notes. A new persisted
            /// property needs a matching field here and an entry in the description dictionary.
            /// </summary>
            internal string Base_Account;
            internal string Base_Account_Title;
            internal short Base_Account_Type;
            internal bool Base_Store_Budgets;
            internal bool Base_Store_Debit_Activity;
            internal bool Base_Control_Account;
            internal bool Allow_entry_in_GL;
            internal bool Summarize_Activity_Ledger;
            internal short Control_Account_Type;
            internal short Warning_Level;
            internal short Intercompany_Status;
            internal string Operator_Stamp;
            internal System.DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        /// <summary>
        /// Holds data for all properties
        /// </summary>
        private GLMBaseAccountData _data;

        #region Property descriptions
        /// <summary>
        /// Human descriptions for properties
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
            {
				{ "Base_Account", "Base Account" },
				{ "Base_Account_Title", "Base Account Title" },
				{ "Base_Account_Type", "Base Account Type" },
				{ "Base_Store_Budgets", "Base Store Budgets" },
				{ "Base_Store_Debit_Activity", "Base Store Debit Activity" },
				{ "Base_Control_Account", "Base Control Account" },
				{ "Allow_entry_in_GL", "Allow entry in GL" },
				{ "Summarize_Activity_Ledger", "Summarize Activity Ledger" },
				{ "Control_Account_Type", "Control Account Type" },
				{ "Warning_Level", "Warning Level" },
				{ "Intercompany_Status", "Intercompany Status" },
				{ "Operator_Stamp", "Operator Stamp" },
				{ "Row_ID", "Row ID" },
				{ "Row_Version", "Row Version" },
            };
        #endregion
    }
}
