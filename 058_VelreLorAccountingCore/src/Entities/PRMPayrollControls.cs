/*
 * Holds one record of payroll control settings. Each value lives in a field of the private
 * PRMPayrollControlsData struct, and a public property of the same name reads that field; on
 * assignment it writes the field and then calls OnPropertyChanged with its own name. A static
 * dictionary maps each property name to a spaced display label, which GetHumanReadableDescription
 * looks up by name. The settings cover journal designs, burden and automatic-pay flags, direct
 * deposit and EFT bank details, and ACA codes. No setter validates or compares its value, so
 * callers must keep ranges and related flags consistent themselves.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Derives from EntityBase with a short type argument and adds no constructor, so a new
    /// instance starts with every setting at its type default: 0 for numbers, false for flags, null
    /// for strings and nullable dates.
    /// </summary>
    public class PRMPayrollControls : 
            EntityBase<short>
    {
        /// <summary>
        /// Groups all stored values in one value type, which keeps the backing state in a single
        /// field. The property names match these field names one for one, and the description
        /// dictionary uses the same spellings as keys.
        /// </summary>
        private struct PRMPayrollControlsData
        {
            internal Int16 Current_Month;
            /// <summary>
            /// Nullable, unlike the Int16 month beside it, so a year that was never set reads as
            /// null rather than as a default date.
            /// </summary>
            internal DateTime? Current_Year;
            /// <summary>
            /// Stored as a 16-bit signed number rather than a DateTime, so it holds values from
            /// -32768 to 32767. Nothing here converts it to or from a calendar date.
            /// </summary>
            internal Int16 Accounting_Date;
            internal Boolean Retain_Voids;
            internal Boolean Retain_Dists;
            internal String Time_Journal_Design;
            internal String Check_Journal_Design;
            internal String EQ_Detail_Journal;
            internal Boolean Burden_By_Class;
            /// <summary>
            /// The four Burden_ flags are independent booleans. Nothing in this class stops several
            /// of them from being true at once, or keeps Burden_Not_Used in step with the others.
            /// </summary>
            internal Boolean Burden_By_WC;
            internal Boolean Burden_By_Dept;
            internal Boolean Burden_Not_Used;
            internal Boolean Auto_Pays_By_Job;
            internal Boolean Auto_Pays_By_Dept;
            internal Boolean Auto_Pays_By_WC;
            /// <summary>
            /// Auto_Not_Used and the Auto_Pays_By_ flags are stored separately, so setting one
            /// never clears another.
            /// </summary>
            internal Boolean Auto_Not_Used;
            internal Boolean Auto_Pays_By_Work_Place;
            internal Boolean Auto_Pays_By_Date;
            internal Boolean Auto_Pays_By_Shift;
            internal String Last_Batch;
            /// <summary>
            /// A Double holds binary approximations of decimal amounts. For example, 0.1 is not
            /// stored exactly, so comparing sums of deposits with == can fail by a tiny fraction.
            /// </summary>
            internal Double Last_Deposit;
            internal DateTime? Last_Direct_Deposit_Date;
            internal String Last_Dir_Deposit_Modifier;
            internal String Destination_Name;
            /// <summary>
            /// Kept as an unsigned 32-bit number, from 0 to 4294967295. Leading zeros are not kept:
            /// a routing value entered as 012345678 is stored and read back as 12345678, so any
            /// fixed-width output has to pad it again.
            /// </summary>
            internal UInt32 Destination_Routing_Num;
            internal Int16 Origin_Type;
            internal String Origin_Name;
            internal UInt32 Origin_Routing_Num;
            /// <summary>
            /// The display label for this flag is the only one in the dictionary that ends with a
            /// question mark.
            /// </summary>
            internal Boolean Generate_Unbalanced_File;
            internal Int16 Dir_Dep_Transfer_Type;
            internal Boolean Direct_Deposit_Net;
            internal Boolean Direct_Deposit_Credit;
            internal Boolean Direct_Deposit_Debit;
            internal Int16 Terminated_Employee_Warning;
            internal String Direct_Deposit_Tran_type;
            internal Boolean Print_ChgPostTime_Journal;
            internal String CPT_Journal_Design;
            internal String Bank_Assigned_ID;
            internal String EFT_Originator_ID;
            /// <summary>
            /// UInt32 allows 0 to 4294967295. Like the routing numbers, it keeps no leading zeros.
            /// </summary>
            internal UInt32 EFT_Dest_Data_Centre;
            /// <summary>
            /// UInt16 limits this institution value to 0 through 65535. In an unchecked context, a
            /// cast from a larger int wraps instead of failing: 65536 becomes 0.
            /// </summary>
            internal UInt16 EFT_Returns_Inst_ID;
            internal UInt32 EFT_Returns_Branch_Rtng;
            /// <summary>
            /// Held as a string, so leading zeros and any non-digit characters are kept as entered.
            /// </summary>
            internal String EFT_Returns_Account_Num;
            internal UInt16 EFT_Settle_Inst_ID;
            internal UInt32 EFT_Settle_Branch_Rtng;
            /// <summary>
            /// Typed as byte, unlike the string returns account number above, so it can only hold 0
            /// through 255. A cast from 300 in an unchecked context wraps to 44.
            /// </summary>
            internal byte EFT_Settle_Account_Num;
            internal Boolean EFT_Include_Hard_Return;
            internal Boolean EFT_Include_Item_Trace;
            internal Int16 ACA_Coverage_Code;
            /// <summary>
            /// Another Double, with the same binary-approximation behaviour as Last_Deposit.
            /// </summary>
            internal Double ACA_Premium_Share;
            internal Int16 ACA_Safe_Harbor_Code;
            internal Int16 ACA_Policy_Origin_Code;
        };

        /// <summary>
        /// Because this is a field and not a property, assignments such as _data.Current_Month =
        /// value change the stored struct in place. Reading a struct through a property would
        /// return a copy, and such an assignment would not compile.
        /// </summary>
        private PRMPayrollControlsData _data;

        /// <summary>
        /// Keys are the exact property names and values are the labels shown to users. Lookup uses
        /// the default case-sensitive string comparer. The field is static and readonly, which
        /// fixes only the reference: all instances share the one dictionary, and a change made to
        /// its entries anywhere affects every later lookup.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { "Current_Month", "Current Month" },
            { "Current_Year", "Current Year" },
            { "Accounting_Date", "Accounting Date" },
            { "Retain_Voids", "Retain Voids" },
            { "Retain_Dists", "Retain Dists" },
            { "Time_Journal_Design", "Time Journal Design" },
            { "Check_Journal_Design", "Check Journal Design" },
            { "EQ_Detail_Journal", "EQ Detail Journal" },
            { "Burden_By_Class", "Burden By Class" },
            { "Burden_By_WC", "Burden By WC" },
            { "Burden_By_Dept", "Burden By Dept" },
            { "Burden_Not_Used", "Burden Not Used" },
            { "Auto_Pays_By_Job", "Auto Pays By Job" },
            { "Auto_Pays_By_Dept", "Auto Pays By Dept" },
            { "Auto_Pays_By_WC", "Auto Pays By WC" },
            { "Auto_Not_Used", "Auto Not Used" },
            { "Auto_Pays_By_Work_Place", "Auto Pays By Work Place" },
            { "Auto_Pays_By_Date", "Auto Pays By Date" },
            { "Auto_Pays_By_Shift", "Auto Pays By Shift" },
            { "Last_Batch", "Last Batch" },
            { "Last_Deposit", "Last Deposit" },
            { "Last_Direct_Deposit_Date", "Last Direct Deposit Date" },
            { "Last_Dir_Deposit_Modifier", "Last Dir Deposit Modifier" },
            { "Destination_Name", "Destination Name" },
            { "Destination_Routing_Num", "Destination Routing Num" },
            { "Origin_Type", "Origin Type" },
            { "Origin_Name", "Origin Name" },
            { "Origin_Routing_Num", "Origin Routing Num" },
            { "Generate_Unbalanced_File", "Generate Unbalanced File?" },
            { "Dir_Dep_Transfer_Type", "Dir Dep Transfer Type" },
            { "Direct_Deposit_Net", "Direct Deposit Net" },
            { "Direct_Deposit_Credit", "Direct Deposit Credit" },
            { "Direct_Deposit_Debit", "Direct Deposit Debit" },
            { "Terminated_Employee_Warning", "Terminated Employee Warng" },
            { "Direct_Deposit_Tran_type", "Direct Deposit Tran type" },
            { "Print_ChgPostTime_Journal", "Print ChgPostTime Journal" },
            { "CPT_Journal_Design", "CPT Journal Design" },
            { "Bank_Assigned_ID", "Bank Assigned ID" },
            { "EFT_Originator_ID", "EFT Originator ID" },
            { "EFT_Dest_Data_Centre", "EFT Dest Data Centre" },
            { "EFT_Returns_Inst_ID", "EFT Returns Inst ID" },
            { "EFT_Returns_Branch_Rtng", "EFT Returns Branch Rtng" },
            { "EFT_Returns_Account_Num", "EFT Returns Account Num" },
            { "EFT_Settle_Inst_ID", "EFT Settle Inst ID" },
            { "EFT_Settle_Branch_Rtng", "EFT Settle Branch Rtng" },
            { "EFT_Settle_Account_Num", "EFT Settle Account Num" },
            { "EFT_Include_Hard_Return", "EFT Include Hard Return" },
            { "EFT_Include_Item_Trace", "EFT Include Item Trace" },
            { "ACA_Coverage_Code", "ACA Coverage Code" },
            { "ACA_Premium_Share", "ACA Premium Share" },
            { "ACA_Safe_Harbor_Code", "ACA Safe Harbor Code" },
            { "ACA_Policy_Origin_Code", "ACA Policy Origin Code" },
        };

        /// <summary>
        /// Returns the display label for a property name, such as "Retain Voids" for
        /// "Retain_Voids". A name with no entry, including a different casing such as
        /// "retain_voids", returns null rather than throwing.
        /// </summary>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Checked up front because Dictionary lookups throw on a null key. Throwing here
            // reports the caller's parameter name instead.
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            // The boolean result is ignored. When the key is absent, TryGetValue sets description
            // to null, and that null is what the method returns.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string description);
            return description;
        }

        /// <summary>
        /// Each property below follows the same pattern: the getter returns the struct field, and
        /// the setter stores the value and then raises the notification.
        /// </summary>
        public Int16 Current_Month
        {
            get { return _data.Current_Month; }
            set
            {
                // The field is written before OnPropertyChanged is called, so any handler that
                // reads the property already sees the new value.
                _data.Current_Month = value;
                // Runs on every assignment, even when the new value equals the old one, because
                // the setter makes no comparison. nameof keeps the string in step if the property
                // is renamed.
                OnPropertyChanged(nameof(Current_Month));
            }
        }

        public DateTime? Current_Year
        {
            get { return _data.Current_Year; }
            set
            {
                _data.Current_Year = value;
                // Assigning null is allowed and is stored as is.
                OnPropertyChanged(nameof(Current_Year));
            }
        }

        public Int16 Accounting_Date
        {
            get { return _data.Accounting_Date; }
            set
            {
                _data.Accounting_Date = value;
                OnPropertyChanged(nameof(Accounting_Date));
            }
        }

        public Boolean Retain_Voids
        {
            get { return _data.Retain_Voids; }
            set
            {
                _data.Retain_Voids = value;
                OnPropertyChanged(nameof(Retain_Voids));
            }
        }

        public Boolean Retain_Dists
        {
            get { return _data.Retain_Dists; }
            set
            {
                _data.Retain_Dists = value;
                OnPropertyChanged(nameof(Retain_Dists));
            }
        }

        public String Time_Journal_Design
        {
            get { return _data.Time_Journal_Design; }
            set
            {
                _data.Time_Journal_Design = value;
                OnPropertyChanged(nameof(Time_Journal_Design));
            }
        }

        public String Check_Journal_Design
        {
            get { return _data.Check_Journal_Design; }
            set
            {
                _data.Check_Journal_Design = value;
                OnPropertyChanged(nameof(Check_Journal_Design));
            }
        }

        public String EQ_Detail_Journal
        {
            get { return _data.EQ_Detail_Journal; }
            set
            {
                _data.EQ_Detail_Journal = value;
                OnPropertyChanged(nameof(EQ_Detail_Journal));
            }
        }

        public Boolean Burden_By_Class
        {
            get { return _data.Burden_By_Class; }
            set
            {
                _data.Burden_By_Class = value;
                OnPropertyChanged(nameof(Burden_By_Class));
            }
        }

        public Boolean Burden_By_WC
        {
            get { return _data.Burden_By_WC; }
            set
            {
                _data.Burden_By_WC = value;
                OnPropertyChanged(nameof(Burden_By_WC));
            }
        }

        public Boolean Burden_By_Dept
        {
            get { return _data.Burden_By_Dept; }
            set
            {
                _data.Burden_By_Dept = value;
                OnPropertyChanged(nameof(Burden_By_Dept));
            }
        }

        public Boolean Burden_Not_Used
        {
            get { return _data.Burden_Not_Used; }
            set
            {
                _data.Burden_Not_Used = value;
                OnPropertyChanged(nameof(Burden_Not_Used));
            }
        }

        public Boolean Auto_Pays_By_Job
        {
            get { return _data.Auto_Pays_By_Job; }
            set
            {
                _data.Auto_Pays_By_Job = value;
                OnPropertyChanged(nameof(Auto_Pays_By_Job));
            }
        }

        public Boolean Auto_Pays_By_Dept
        {
            get { return _data.Auto_Pays_By_Dept; }
            set
            {
                _data.Auto_Pays_By_Dept = value;
                OnPropertyChanged(nameof(Auto_Pays_By_Dept));
            }
        }

        public Boolean Auto_Pays_By_WC
        {
            get { return _data.Auto_Pays_By_WC; }
            set
            {
                _data.Auto_Pays_By_WC = value;
                OnPropertyChanged(nameof(Auto_Pays_By_WC));
            }
        }

        public Boolean Auto_Not_Used
        {
            get { return _data.Auto_Not_Used; }
            set
            {
                _data.Auto_Not_Used = value;
                OnPropertyChanged(nameof(Auto_Not_Used));
            }
        }

        public Boolean Auto_Pays_By_Work_Place
        {
            get { return _data.Auto_Pays_By_Work_Place; }
            set
            {
                _data.Auto_Pays_By_Work_Place = value;
                OnPropertyChanged(nameof(Auto_Pays_By_Work_Place));
            }
        }

        public Boolean Auto_Pays_By_Date
        {
            get { return _data.Auto_Pays_By_Date; }
            set
            {
                _data.Auto_Pays_By_Date = value;
                OnPropertyChanged(nameof(Auto_Pays_By_Date));
            }
        }

        public Boolean Auto_Pays_By_Shift
        {
            get { return _data.Auto_Pays_By_Shift; }
            set
            {
                _data.Auto_Pays_By_Shift = value;
                OnPropertyChanged(nameof(Auto_Pays_By_Shift));
            }
        }

        public String Last_Batch
        {
            get { return _data.Last_Batch; }
            set
            {
                // Strings are stored by reference without trimming or a length check, so empty and
                // null remain distinct values.
                _data.Last_Batch = value;
                OnPropertyChanged(nameof(Last_Batch));
            }
        }

        public Double Last_Deposit
        {
            get { return _data.Last_Deposit; }
            set
            {
                _data.Last_Deposit = value;
                OnPropertyChanged(nameof(Last_Deposit));
            }
        }

        public DateTime? Last_Direct_Deposit_Date
        {
            get { return _data.Last_Direct_Deposit_Date; }
            set
            {
                _data.Last_Direct_Deposit_Date = value;
                OnPropertyChanged(nameof(Last_Direct_Deposit_Date));
            }
        }

        public String Last_Dir_Deposit_Modifier
        {
            get { return _data.Last_Dir_Deposit_Modifier; }
            set
            {
                _data.Last_Dir_Deposit_Modifier = value;
                OnPropertyChanged(nameof(Last_Dir_Deposit_Modifier));
            }
        }

        public String Destination_Name
        {
            get { return _data.Destination_Name; }
            set
            {
                _data.Destination_Name = value;
                OnPropertyChanged(nameof(Destination_Name));
            }
        }

        public UInt32 Destination_Routing_Num
        {
            get { return _data.Destination_Routing_Num; }
            set
            {
                _data.Destination_Routing_Num = value;
                OnPropertyChanged(nameof(Destination_Routing_Num));
            }
        }

        public Int16 Origin_Type
        {
            get { return _data.Origin_Type; }
            set
            {
                _data.Origin_Type = value;
                OnPropertyChanged(nameof(Origin_Type));
            }
        }

        public String Origin_Name
        {
            get { return _data.Origin_Name; }
            set
            {
                _data.Origin_Name = value;
                OnPropertyChanged(nameof(Origin_Name));
            }
        }

        public UInt32 Origin_Routing_Num
        {
            get { return _data.Origin_Routing_Num; }
            set
            {
                _data.Origin_Routing_Num = value;
                OnPropertyChanged(nameof(Origin_Routing_Num));
            }
        }

        public Boolean Generate_Unbalanced_File
        {
            get { return _data.Generate_Unbalanced_File; }
            set
            {
                _data.Generate_Unbalanced_File = value;
                OnPropertyChanged(nameof(Generate_Unbalanced_File));
            }
        }

        public Int16 Dir_Dep_Transfer_Type
        {
            get { return _data.Dir_Dep_Transfer_Type; }
            set
            {
                _data.Dir_Dep_Transfer_Type = value;
                OnPropertyChanged(nameof(Dir_Dep_Transfer_Type));
            }
        }

        public Boolean Direct_Deposit_Net
        {
            get { return _data.Direct_Deposit_Net; }
            set
            {
                _data.Direct_Deposit_Net = value;
                OnPropertyChanged(nameof(Direct_Deposit_Net));
            }
        }

        public Boolean Direct_Deposit_Credit
        {
            get { return _data.Direct_Deposit_Credit; }
            set
            {
                _data.Direct_Deposit_Credit = value;
                OnPropertyChanged(nameof(Direct_Deposit_Credit));
            }
        }

        public Boolean Direct_Deposit_Debit
        {
            get { return _data.Direct_Deposit_Debit; }
            set
            {
                _data.Direct_Deposit_Debit = value;
                OnPropertyChanged(nameof(Direct_Deposit_Debit));
            }
        }

        /// <summary>
        /// A 16-bit number rather than a flag, so it can hold more than two states. This class
        /// gives those values no meaning.
        /// </summary>
        public Int16 Terminated_Employee_Warning
        {
            get { return _data.Terminated_Employee_Warning; }
            set
            {
                // Its dictionary label is "Terminated Employee Warng", which does not simply
                // repeat the property name with spaces.
                _data.Terminated_Employee_Warning = value;
                OnPropertyChanged(nameof(Terminated_Employee_Warning));
            }
        }

        public String Direct_Deposit_Tran_type
        {
            get { return _data.Direct_Deposit_Tran_type; }
            set
            {
                _data.Direct_Deposit_Tran_type = value;
                OnPropertyChanged(nameof(Direct_Deposit_Tran_type));
            }
        }

        public Boolean Print_ChgPostTime_Journal
        {
            get { return _data.Print_ChgPostTime_Journal; }
            set
            {
                _data.Print_ChgPostTime_Journal = value;
                OnPropertyChanged(nameof(Print_ChgPostTime_Journal));
            }
        }

        public String CPT_Journal_Design
        {
            get { return _data.CPT_Journal_Design; }
            set
            {
                _data.CPT_Journal_Design = value;
                OnPropertyChanged(nameof(CPT_Journal_Design));
            }
        }

        public String Bank_Assigned_ID
        {
            get { return _data.Bank_Assigned_ID; }
            set
            {
                _data.Bank_Assigned_ID = value;
                OnPropertyChanged(nameof(Bank_Assigned_ID));
            }
        }

        public String EFT_Originator_ID
        {
            get { return _data.EFT_Originator_ID; }
            set
            {
                _data.EFT_Originator_ID = value;
                OnPropertyChanged(nameof(EFT_Originator_ID));
            }
        }

        public UInt32 EFT_Dest_Data_Centre
        {
            get { return _data.EFT_Dest_Data_Centre; }
            set
            {
                _data.EFT_Dest_Data_Centre = value;
                OnPropertyChanged(nameof(EFT_Dest_Data_Centre));
            }
        }

        public UInt16 EFT_Returns_Inst_ID
        {
            get { return _data.EFT_Returns_Inst_ID; }
            set
            {
                _data.EFT_Returns_Inst_ID = value;
                OnPropertyChanged(nameof(EFT_Returns_Inst_ID));
            }
        }

        public UInt32 EFT_Returns_Branch_Rtng
        {
            get { return _data.EFT_Returns_Branch_Rtng; }
            set
            {
                _data.EFT_Returns_Branch_Rtng = value;
                OnPropertyChanged(nameof(EFT_Returns_Branch_Rtng));
            }
        }

        public String EFT_Returns_Account_Num
        {
            get { return _data.EFT_Returns_Account_Num; }
            set
            {
                _data.EFT_Returns_Account_Num = value;
                OnPropertyChanged(nameof(EFT_Returns_Account_Num));
            }
        }

        public UInt16 EFT_Settle_Inst_ID
        {
            get { return _data.EFT_Settle_Inst_ID; }
            set
            {
                _data.EFT_Settle_Inst_ID = value;
                OnPropertyChanged(nameof(EFT_Settle_Inst_ID));
            }
        }

        public UInt32 EFT_Settle_Branch_Rtng
        {
            get { return _data.EFT_Settle_Branch_Rtng; }
            set
            {
                _data.EFT_Settle_Branch_Rtng = value;
                OnPropertyChanged(nameof(EFT_Settle_Branch_Rtng));
            }
        }

        /// <summary>
        /// Callers assigning from an int must cast, because the property type is byte.
        /// </summary>
        public byte EFT_Settle_Account_Num
        {
            get { return _data.EFT_Settle_Account_Num; }
            set
            {
                _data.EFT_Settle_Account_Num = value;
                OnPropertyChanged(nameof(EFT_Settle_Account_Num));
            }
        }

        public Boolean EFT_Include_Hard_Return
        {
            get { return _data.EFT_Include_Hard_Return; }
            set
            {
                _data.EFT_Include_Hard_Return = value;
                OnPropertyChanged(nameof(EFT_Include_Hard_Return));
            }
        }

        public Boolean EFT_Include_Item_Trace
        {
            get { return _data.EFT_Include_Item_Trace; }
            set
            {
                _data.EFT_Include_Item_Trace = value;
                OnPropertyChanged(nameof(EFT_Include_Item_Trace));
            }
        }

        public Int16 ACA_Coverage_Code
        {
            get { return _data.ACA_Coverage_Code; }
            set
            {
                _data.ACA_Coverage_Code = value;
                OnPropertyChanged(nameof(ACA_Coverage_Code));
            }
        }

        public Double ACA_Premium_Share
        {
            get { return _data.ACA_Premium_Share; }
            set
            {
                _data.ACA_Premium_Share = value;
                OnPropertyChanged(nameof(ACA_Premium_Share));
            }
        }

        public Int16 ACA_Safe_Harbor_Code
        {
            get { return _data.ACA_Safe_Harbor_Code; }
            set
            {
                _data.ACA_Safe_Harbor_Code = value;
                OnPropertyChanged(nameof(ACA_Safe_Harbor_Code));
            }
        }

        /// <summary>
        /// Last setting in the record. Its label, like the others, is taken from the dictionary by
        /// GetHumanReadableDescription.
        /// </summary>
        public Int16 ACA_Policy_Origin_Code
        {
            get { return _data.ACA_Policy_Origin_Code; }
            set
            {
                _data.ACA_Policy_Origin_Code = value;
                OnPropertyChanged(nameof(ACA_Policy_Origin_Code));
            }
        }
    }
}
