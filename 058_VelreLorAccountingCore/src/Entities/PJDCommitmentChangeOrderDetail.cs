/*
 * Holds one commitment change order detail line as a change-notifying entity, with a key class
 * that also carries a set of named integer index constants. All property values live in the
 * private struct _data: each getter reads one field, and each setter writes it and then passes the
 * property's name to OnPropertyChanged. PrimaryKey is rebuilt from Commitment_CO_Detail_Index on
 * every read. Unlike the change order entity, it derives from EntityBase and has no Links, Notes
 * or edit transaction. It computes no amounts: quantities, costs, tax and totals are each stored
 * exactly as assigned.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key object with one settable double index plus a group of constants that belong to the type
    /// rather than to any key instance.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailKey
    {
        #region Fields And Properties
        /// <summary>
        /// Read by the entity's PrimaryKey getter and copied back by its setter; 0 until assigned.
        /// </summary>
        public double Commitment_CO_Detail_Index { get; set; }	

        // Index numbers of the commitment change order detail record (the same as PJCommitmentCoDetailDataMapper's).
        public const int PK = 0;
        /// <summary>
        /// These are const fields, so their values are compiled into any code that uses them, and
        /// changing one here reaches other assemblies only after they are rebuilt. They are reached
        /// through the type name, for example PJDCommitmentChangeOrderDetailKey.CommitmentItem,
        /// with no instance needed.
        /// </summary>
        public const int CommitmentItem = 67;
        public const int CRSKey = 68;
        public const int CQKey = 69;
        public const int CCKey = 70;
        public const int JCECKey = 71;
        public const int COKey = 72;
        public const int RowIDIndex = 105;
        public const int RowVersionIndex = 106;
        #endregion

        #region Constructors
        public PJDCommitmentChangeOrderDetailKey()
        {
        }
        #endregion
    }

    /// <summary>
    /// Derives from EntityBase and does not implement IEditableObject, so it has no Links or Notes
    /// properties and no BeginEdit or CancelEdit rollback; every assignment lands in _data at once.
    /// </summary>
    public class PJDCommitmentChangeOrderDetail : EntityBase<PJDCommitmentChangeOrderDetailKey>
    {
        #region Fields And Properties
        /// <summary>
        /// Value-type storage for all properties; a new entity starts with 0 in numeric fields,
        /// false in flags, null in strings and nullable dates, and DateTime.MinValue in
        /// DateTimeStamp.
        /// </summary>
        private PJDCommitmentChangeOrderDetailData _data;

        /// <summary>
        /// Each read returns a new key object, so changes to it do not reach the entity. Setting
        /// needs a non-null key and produces two OnPropertyChanged calls,
        /// "Commitment_CO_Detail_Index" and then "PrimaryKey".
        /// </summary>
        public override PJDCommitmentChangeOrderDetailKey PrimaryKey
        {
            get
            {
                return new PJDCommitmentChangeOrderDetailKey
{
Commitment_CO_Detail_Index = Commitment_CO_Detail_Index,
};
            }
            set
            {
                 Commitment_CO_Detail_Index = value.Commitment_CO_Detail_Index;
OnPropertyChanged("PrimaryKey");
            }
        }

        public double Commitment_CO_Detail_Index
        {
            get
            {
                return _data.Commitment_CO_Detail_Index;
            }
            
            set
            {
                _data.Commitment_CO_Detail_Index = value;
                OnPropertyChanged("Commitment_CO_Detail_Index");
            }
        }

        
        /// <summary>
        /// Same name and type as the change order entity's key property. This class stores it but
        /// does not check that such a change order exists.
        /// </summary>
        public double Commitment_CO_Index
        {
            get
            {
                return _data.Commitment_CO_Index;
            }
            
            set
            {
                _data.Commitment_CO_Index = value;
                OnPropertyChanged("Commitment_CO_Index");
            }
        }

        
        public string Description
        {
            get
            {
                return _data.Description;
            }
            
            set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }

        
        /// <summary>
        /// Units and Unit_Cost are not multiplied here, so setting either leaves Pre_Tax_Amount and
        /// Amount unchanged, and a caller that changes quantity or price has to set the amounts
        /// too. Example: Units 3 and Unit_Cost 12.5 leave Pre_Tax_Amount at whatever was last
        /// assigned, not 37.5.
        /// </summary>
        public double Units
        {
            get
            {
                return _data.Units;
            }
            
            set
            {
                _data.Units = value;
                OnPropertyChanged("Units");
            }
        }

        
        public double Unit_Cost
        {
            get
            {
                return _data.Unit_Cost;
            }
            
            set
            {
                _data.Unit_Cost = value;
                OnPropertyChanged("Unit_Cost");
            }
        }

        
        public string Unit_Description
        {
            get
            {
                return _data.Unit_Description;
            }
            
            set
            {
                _data.Unit_Description = value;
                OnPropertyChanged("Unit_Description");
            }
        }

        
        /// <summary>
        /// Stored as a plain string; setting it does not recalculate Tax or any amount.
        /// </summary>
        public string Tax_Group
        {
            get
            {
                return _data.Tax_Group;
            }
            
            set
            {
                _data.Tax_Group = value;
                OnPropertyChanged("Tax_Group");
            }
        }

        
        public double Pre_Tax_Amount
        {
            get
            {
                return _data.Pre_Tax_Amount;
            }
            
            set
            {
                _data.Pre_Tax_Amount = value;
                OnPropertyChanged("Pre_Tax_Amount");
            }
        }

        
        /// <summary>
        /// Tax and Amount are independent stored values. Amount is not recalculated as
        /// Pre_Tax_Amount plus Tax, so Pre_Tax_Amount 100 and Tax 8 leave Amount at its last
        /// assigned value rather than 108.
        /// </summary>
        public double Tax
        {
            get
            {
                return _data.Tax;
            }
            
            set
            {
                _data.Tax = value;
                OnPropertyChanged("Tax");
            }
        }

        
        public double Amount
        {
            get
            {
                return _data.Amount;
            }
            
            set
            {
                _data.Amount = value;
                OnPropertyChanged("Amount");
            }
        }

        
        public double Job_Index
        {
            get
            {
                return _data.Job_Index;
            }
            
            set
            {
                _data.Job_Index = value;
                OnPropertyChanged("Job_Index");
            }
        }

        
        public string Job
        {
            get
            {
                return _data.Job;
            }
            
            set
            {
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }

        
        public string Extra
        {
            get
            {
                return _data.Extra;
            }
            
            set
            {
                _data.Extra = value;
                OnPropertyChanged("Extra");
            }
        }

        
        /// <summary>
        /// Extra, Cost_Code and Category are free strings stored as given, with no check that they
        /// exist together elsewhere.
        /// </summary>
        public string Cost_Code
        {
            get
            {
                return _data.Cost_Code;
            }
            
            set
            {
                _data.Cost_Code = value;
                OnPropertyChanged("Cost_Code");
            }
        }

        
        public string Category
        {
            get
            {
                return _data.Category;
            }
            
            set
            {
                _data.Category = value;
                OnPropertyChanged("Category");
            }
        }

        
        public string Reference_No
        {
            get
            {
                return _data.Reference_No;
            }
            
            set
            {
                _data.Reference_No = value;
                OnPropertyChanged("Reference_No");
            }
        }

        
        public DateTime? Price_Date
        {
            get
            {
                return _data.Price_Date;
            }

            // Null clears the stored date and any other value is stored unchanged;
            // OnPropertyChanged follows in both cases.
            set
            {
                if(value == null)
                {
                    _data.Price_Date= null;
                }
                else
                    _data.Price_Date=value;
                OnPropertyChanged("Price_Date");
            }
        }

        
        public string Source_Type
        {
            get
            {
                return _data.Source_Type;
            }
            
            set
            {
                _data.Source_Type = value;
                OnPropertyChanged("Source_Type");
            }
        }

        
        public string Source_Number
        {
            get
            {
                return _data.Source_Number;
            }
            
            set
            {
                _data.Source_Number = value;
                OnPropertyChanged("Source_Number");
            }
        }

        
        public string Reason
        {
            get
            {
                return _data.Reason;
            }
            
            set
            {
                _data.Reason = value;
                OnPropertyChanged("Reason");
            }
        }

        
        /// <summary>
        /// The flag is stored independently of CCOD_Misc_Text, CCOD_Misc_Date, CCOD_Misc_List and
        /// CCOD_M_Amount; setting it to false clears none of them.
        /// </summary>
        public bool CCOD_Misc
        {
            get
            {
                return _data.CCOD_Misc;
            }
            
            set
            {
                _data.CCOD_Misc = value;
                OnPropertyChanged("CCOD_Misc");
            }
        }

        
        public string CCOD_Misc_Text
        {
            get
            {
                return _data.CCOD_Misc_Text;
            }
            
            set
            {
                _data.CCOD_Misc_Text = value;
                OnPropertyChanged("CCOD_Misc_Text");
            }
        }

        
        public DateTime? CCOD_Misc_Date
        {
            get
            {
                return _data.CCOD_Misc_Date;
            }

            set
            {
                if(value == null)
                {
                    _data.CCOD_Misc_Date= null;
                }
                else
                    _data.CCOD_Misc_Date=value;
                OnPropertyChanged("CCOD_Misc_Date");
            }
        }

        
        public string CCOD_Misc_List
        {
            get
            {
                return _data.CCOD_Misc_List;
            }
            
            set
            {
                _data.CCOD_Misc_List = value;
                OnPropertyChanged("CCOD_Misc_List");
            }
        }

        
        public double CCOD_M_Amount
        {
            get
            {
                return _data.CCOD_M_Amount;
            }
            
            set
            {
                _data.CCOD_M_Amount = value;
                OnPropertyChanged("CCOD_M_Amount");
            }
        }

        
        public double Commitment_Item_Index
        {
            get
            {
                return _data.Commitment_Item_Index;
            }
            
            set
            {
                _data.Commitment_Item_Index = value;
                OnPropertyChanged("Commitment_Item_Index");
            }
        }

        
        public string Commitment
        {
            get
            {
                return _data.Commitment;
            }
            
            set
            {
                _data.Commitment = value;
                OnPropertyChanged("Commitment");
            }
        }

        
        /// <summary>
        /// An unsigned 16-bit value, range 0 to 65535, unlike the double index fields around it. A
        /// caller holding an int must cast explicitly. A checked cast of 70000 throws
        /// OverflowException, while an unchecked cast wraps to 4464.
        /// </summary>
        public ushort Commitment_Item
        {
            get
            {
                return _data.Commitment_Item;
            }
            
            set
            {
                _data.Commitment_Item = value;
                OnPropertyChanged("Commitment_Item");
            }
        }

        
        public double Change_Order_Index
        {
            get
            {
                return _data.Change_Order_Index;
            }
            
            set
            {
                _data.Change_Order_Index = value;
                OnPropertyChanged("Change_Order_Index");
            }
        }

        
        /// <summary>
        /// Change_Order_Index, Change_Request_Index and Change_Request_Detail_Index are independent
        /// stored doubles; setting one neither sets nor checks the others.
        /// </summary>
        public double Change_Request_Index
        {
            get
            {
                return _data.Change_Request_Index;
            }
            
            set
            {
                _data.Change_Request_Index = value;
                OnPropertyChanged("Change_Request_Index");
            }
        }

        
        public double Change_Request_Detail_Index
        {
            get
            {
                return _data.Change_Request_Detail_Index;
            }
            
            set
            {
                _data.Change_Request_Detail_Index = value;
                OnPropertyChanged("Change_Request_Detail_Index");
            }
        }

        
        /// <summary>
        /// A stored double only; no tax figure in this class is computed from it or feeds into it.
        /// </summary>
        public double Last_Used_NonCosted_Tax
        {
            get
            {
                return _data.Last_Used_NonCosted_Tax;
            }
            
            set
            {
                _data.Last_Used_NonCosted_Tax = value;
                OnPropertyChanged("Last_Used_NonCosted_Tax");
            }
        }

        
        /// <summary>
        /// User_Pre_Tax_Amount and User_Amount are stored flags. This class reads them only through
        /// their own getters, so they do not stop Pre_Tax_Amount or Amount from being overwritten
        /// through the setters.
        /// </summary>
        public bool User_Pre_Tax_Amount
        {
            get
            {
                return _data.User_Pre_Tax_Amount;
            }
            
            set
            {
                _data.User_Pre_Tax_Amount = value;
                OnPropertyChanged("User_Pre_Tax_Amount");
            }
        }

        
        public bool User_Amount
        {
            get
            {
                return _data.User_Amount;
            }
            
            set
            {
                _data.User_Amount = value;
                OnPropertyChanged("User_Amount");
            }
        }

        
        public string Operator_Stamp
        {
            get
            {
                return _data.Operator_Stamp;
            }
            
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }
        }

        
        /// <summary>
        /// Overrides the base member but lives in _data; it is not nullable and reads
        /// DateTime.MinValue until set.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get
            {
                return _data.DateTimeStamp;
            }
            
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        
        /// <summary>
        /// Row_ID overrides a base member, while Row_Version below is declared only here and is not
        /// reachable through the base type.
        /// </summary>
        public override string Row_ID
        {
            get
            {
                return _data.Row_ID;
            }
            
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }
        }

        
        public string Row_Version
        {
            get
            {
                return _data.Row_Version;
            }
            
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }
        }
        #endregion
    
        /// <summary>
        /// One field per property with matching names; each property reads and writes only its own
        /// field, so adding a property needs both a field here and a matching accessor pair.
        /// </summary>
        private struct PJDCommitmentChangeOrderDetailData
        {		
            internal double Commitment_CO_Detail_Index;
            internal double Commitment_CO_Index;
            internal string Description;
            internal double Units;
            internal double Unit_Cost;
            internal string Unit_Description;
            internal string Tax_Group;
            internal double Pre_Tax_Amount;
            internal double Tax;
            internal double Amount;
            internal double Job_Index;
            internal string Job;
            internal string Extra;
            internal string Cost_Code;
            internal string Category;
            internal string Reference_No;
            internal DateTime? Price_Date;
            internal string Source_Type;
            internal string Source_Number;
            internal string Reason;
            internal bool CCOD_Misc;
            internal string CCOD_Misc_Text;
            internal DateTime? CCOD_Misc_Date;
            internal string CCOD_Misc_List;
            internal double CCOD_M_Amount;
            internal double Commitment_Item_Index;
            internal string Commitment;
            internal ushort Commitment_Item;
            internal double Change_Order_Index;
            internal double Change_Request_Index;
            internal double Change_Request_Detail_Index;
            internal double Last_Used_NonCosted_Tax;
            internal bool User_Pre_Tax_Amount;
            internal bool User_Amount;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }
    }
}
