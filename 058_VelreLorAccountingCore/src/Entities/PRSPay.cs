/*
 * Holds one pay record as an entity with a separate key type. Every field lives in a private
 * struct, and each property reads from it; on set it writes the new value and then calls
 * OnPropertyChanged with its own name. PrimaryKey wraps Pay_ID in a fresh PRSPayKey on each read.
 * A static table plus GetHumanReadableDescription turn property names into display labels, and
 * Keys gives numeric indexes for the pay ID, row ID and row version.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Attributes;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Pay ID Primary Key values
    /// </summary>
    public class PRSPayKey
    {
        /// <summary>
        /// This is the sole key field. PRSPay copies it in and out through its PrimaryKey property,
        /// so the key and Pay_ID always hold the same text.
        /// </summary>
        public string Pay_ID { get; set; }
    }
    
    /// <summary>
    /// Keyed by PRSPayKey rather than a plain string, so code working through the base type gets
    /// and sets the key as a one-field object.
    /// </summary>
    public class PRSPay : EntityBase<PRSPayKey>
    {
        /// <summary>
        /// Index numbers of the pay record (record 1 of SYSTEM.PRS, whose row keys follow the file's two per record number).
        /// </summary>
        public enum Keys
        {
            PRSPayID = 0,
            RowID = 2,
            RowVersion = 3,
        }

        /// <summary>
        /// A struct held by value inside the entity. Until a setter runs, strings are null, flags
        /// false, numbers zero and DateTimeStamp is DateTime.MinValue.
        /// </summary>
        private PRSPayData _data;
        
        /// <summary>
        /// Reads and writes go through Pay_ID, so the key has no storage of its own.
        /// </summary>
        public override PRSPayKey PrimaryKey
        {
            get
            {
                // A new object is built on every get. Changing Pay_ID on the returned key leaves
                // the entity unchanged; it takes effect only when assigned back through the
                // setter.
                return new PRSPayKey{
                    Pay_ID = Pay_ID,
                };
            }
            set
            {
                // A null value throws NullReferenceException here, before anything is written.
                // Setting the key this way raises only "PrimaryKey", not "Pay_ID", so listeners
                // bound to Pay_ID are not told of the change.
                Pay_ID = value.Pay_ID;
                OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// A dictionary that maps the property name to be better read by humans
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary
        = new Dictionary<string, string>()
        {
            { "Pay_ID", "Pay ID" },
            { "Description", "Description" },
            { "Pay_Type", "Pay Type" },
            { "InOut_Pay", "In/Out Pay" },
            { "Salary", "Salary" },
            { "Units", "Units" },
            { "Weighted_Average_OT", "Weighted Average OT" },
            { "EI_Hrs", "EI Hrs" },
            { "Straight_Pay", "Straight Pay" },
            { "Supplemental_Pay", "Supplemental Pay" },
            { "Retain_YTD", "Retain YTD" },
            { "Printed_Description", "Printed Description" },
            { "Distribute_To_GL", "Distribute To GL" },
            { "Distribute_To_JC", "Distribute To JC" },
            { "Distribute_To_EQ", "Distribute To EQ" },
            { "Distribute_to_BL", "Distribute to BL" },
            { "GL_Expense_Account", "GL Expense Account" },
            { "GL_Liability_Account", "GL Liability Account" },
            { "JC_Category", "JC Category" },
            { "Include_in_ACA_hours", "Include in ACA hours" },
            { "SuperStream_type", "SuperStream type" },
            { "Fund_ID", "Fund ID" },
            { "Calc_Method", "Calc Method" },
            { "Factor", "Factor" },
            { "Reg_Pay_ID", "Reg Pay ID" },
            { "Amount", "Amount" },
            { "Formula", "Formula" },
            { "FWH_Exempt", "FWH Exempt" },
            { "FICA_Exempt", "FICA Exempt" },
            { "FUTA_Exempt", "FUTA Exempt" },
            { "SWH_Exempt", "SWH Exempt" },
            { "SDI_Exempt", "SDI Exempt" },
            { "SUI_Exempt", "SUI Exempt" },
            { "Local_Exempt", "Local Exempt" },
            { "Not_Used_32", "Not Used 32" },
            { "Not_Used_33", "Not Used 33" },
            { "Not_Used_11E", "Not Used 11E" },
            { "Emplr_FICA_Exempt", "Emplr FICA Exempt" },
            { "Emplr_FUTA_Exempt", "Emplr FUTA Exempt" },
            { "Emplr_SWH_Exempt", "Emplr SWH Exempt" },
            { "Emplr_SDI_Exempt", "Emplr SDI Exempt" },
            { "Emplr_SUI_Exempt", "Emplr SUI Exempt" },
            { "Emplr_Local_Exempt", "Emplr Local Exempt" },
            { "Not_Used_32E", "Not Used 32E" },
            { "Not_Used_33E", "Not Used 33E" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" },
	    };

        /// <summary>
        /// Maps a property name to its label by exact, case-sensitive lookup in the table above.
        /// "GL_Expense_Account" gives "GL Expense Account", while "gl_expense_account",
        /// "DateTimeStamp" or any unknown name gives null rather than throwing.
        /// </summary>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Checked up front so a null name fails with a named ArgumentNullException instead of
            // the dictionary's own error.
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            string description;
            // The bool result of TryGetValue is ignored. On a miss the out value is set to null,
            // which is what the method then returns.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
            return description;
        }

        /// <summary>
        /// Shares storage with PrimaryKey, but this setter raises only "Pay_ID", so a listener
        /// watching "PrimaryKey" misses changes made here.
        /// </summary>
        public string Pay_ID
        {
            get { return _data.Pay_ID; }
			set
            {
                // Writing before notifying means a handler that reads the property back sees the
                // new value; every setter below keeps this order. Nothing checks the value, so
                // null or empty text is stored as given.
                _data.Pay_ID = value;
                OnPropertyChanged("Pay_ID");
            }
        }

        public string Description
        {
            get { return _data.Description; }
			set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Stored as a 16-bit short, limiting values to -32768 through 32767, the same range as
        /// SuperStream_type and Calc_Method.
        /// </summary>
        public short Pay_Type
        {
            get { return _data.Pay_Type; }
			set
            {
                _data.Pay_Type = value;
                OnPropertyChanged("Pay_Type");
            }
        }

        public bool InOut_Pay
        {
            get { return _data.InOut_Pay; }
			set
            {
                _data.InOut_Pay = value;
                OnPropertyChanged("InOut_Pay");
            }
        }

        public bool Salary
        {
            get { return _data.Salary; }
			set
            {
                _data.Salary = value;
                OnPropertyChanged("Salary");
            }
        }

        public bool Units
        {
            get { return _data.Units; }
			set
            {
                _data.Units = value;
                OnPropertyChanged("Units");
            }
        }

        public bool Weighted_Average_OT
        {
            get { return _data.Weighted_Average_OT; }
			set
            {
                _data.Weighted_Average_OT = value;
                OnPropertyChanged("Weighted_Average_OT");
            }
        }

        public bool EI_Hrs
        {
            get { return _data.EI_Hrs; }
			set
            {
                _data.EI_Hrs = value;
                OnPropertyChanged("EI_Hrs");
            }
        }

        public bool Straight_Pay
        {
            get { return _data.Straight_Pay; }
			set
            {
                _data.Straight_Pay = value;
                OnPropertyChanged("Straight_Pay");
            }
        }

        public bool Supplemental_Pay
        {
            get { return _data.Supplemental_Pay; }
			set
            {
                _data.Supplemental_Pay = value;
                OnPropertyChanged("Supplemental_Pay");
            }
        }

        public bool Retain_YTD
        {
            get { return _data.Retain_YTD; }
			set
            {
                _data.Retain_YTD = value;
                OnPropertyChanged("Retain_YTD");
            }
        }

        /// <summary>
        /// A second text kept alongside Description. The two are stored separately, and setting one
        /// does not change the other.
        /// </summary>
        public string Printed_Description
        {
            get { return _data.Printed_Description; }
			set
            {
                _data.Printed_Description = value;
                OnPropertyChanged("Printed_Description");
            }
        }

        public bool Distribute_To_GL
        {
            get { return _data.Distribute_To_GL; }
			set
            {
                _data.Distribute_To_GL = value;
                OnPropertyChanged("Distribute_To_GL");
            }
        }

        public bool Distribute_To_JC
        {
            get { return _data.Distribute_To_JC; }
			set
            {
                _data.Distribute_To_JC = value;
                OnPropertyChanged("Distribute_To_JC");
            }
        }

        public bool Distribute_To_EQ
        {
            get { return _data.Distribute_To_EQ; }
			set
            {
                _data.Distribute_To_EQ = value;
                OnPropertyChanged("Distribute_To_EQ");
            }
        }

        public bool Distribute_to_BL
        {
            get { return _data.Distribute_to_BL; }
			set
            {
                _data.Distribute_to_BL = value;
                OnPropertyChanged("Distribute_to_BL");
            }
        }

        /// <summary>
        /// Account and category codes are plain strings, and no format or existence check happens
        /// on set.
        /// </summary>
        public string GL_Expense_Account
        {
            get { return _data.GL_Expense_Account; }
			set
            {
                _data.GL_Expense_Account = value;
                OnPropertyChanged("GL_Expense_Account");
            }
        }

        public string GL_Liability_Account
        {
            get { return _data.GL_Liability_Account; }
			set
            {
                _data.GL_Liability_Account = value;
                OnPropertyChanged("GL_Liability_Account");
            }
        }

        public string JC_Category
        {
            get { return _data.JC_Category; }
			set
            {
                _data.JC_Category = value;
                OnPropertyChanged("JC_Category");
            }
        }

        public bool Include_in_ACA_hours
        {
            get { return _data.Include_in_ACA_hours; }
			set
            {
                _data.Include_in_ACA_hours = value;
                OnPropertyChanged("Include_in_ACA_hours");
            }
        }

        public short SuperStream_type
        {
            get { return _data.SuperStream_type; }
			set
            {
                _data.SuperStream_type = value;
                OnPropertyChanged("SuperStream_type");
            }
        }

        public string Fund_ID
        {
            get { return _data.Fund_ID; }
			set
            {
                _data.Fund_ID = value;
                OnPropertyChanged("Fund_ID");
            }
        }

        public short Calc_Method
        {
            get { return _data.Calc_Method; }
			set
            {
                _data.Calc_Method = value;
                OnPropertyChanged("Calc_Method");
            }
        }

        /// <summary>
        /// Stored as a double, like Amount, so decimal values such as 0.1 are binary
        /// approximations; comparisons need a tolerance rather than ==.
        /// </summary>
        public double Factor
        {
            get { return _data.Factor; }
			set
            {
                _data.Factor = value;
                OnPropertyChanged("Factor");
            }
        }

        public string Reg_Pay_ID
        {
            get { return _data.Reg_Pay_ID; }
			set
            {
                _data.Reg_Pay_ID = value;
                OnPropertyChanged("Reg_Pay_ID");
            }
        }

        public double Amount
        {
            get { return _data.Amount; }
			set
            {
                _data.Amount = value;
                OnPropertyChanged("Amount");
            }
        }

        /// <summary>
        /// The formula text is stored as given; nothing in this class parses or evaluates it.
        /// </summary>
        public string Formula
        {
            get { return _data.Formula; }
			set
            {
                _data.Formula = value;
                OnPropertyChanged("Formula");
            }
        }

        /// <summary>
        /// The exemption flags come in two sets, plain ones and Emplr_ ones. Each flag is stored
        /// and notified on its own, so setting one never touches its counterpart.
        /// </summary>
        public bool FWH_Exempt
        {
            get { return _data.FWH_Exempt; }
			set
            {
                _data.FWH_Exempt = value;
                OnPropertyChanged("FWH_Exempt");
            }
        }

        public bool FICA_Exempt
        {
            get { return _data.FICA_Exempt; }
			set
            {
                _data.FICA_Exempt = value;
                OnPropertyChanged("FICA_Exempt");
            }
        }

        public bool FUTA_Exempt
        {
            get { return _data.FUTA_Exempt; }
			set
            {
                _data.FUTA_Exempt = value;
                OnPropertyChanged("FUTA_Exempt");
            }
        }

        public bool SWH_Exempt
        {
            get { return _data.SWH_Exempt; }
			set
            {
                _data.SWH_Exempt = value;
                OnPropertyChanged("SWH_Exempt");
            }
        }

        public bool SDI_Exempt
        {
            get { return _data.SDI_Exempt; }
			set
            {
                _data.SDI_Exempt = value;
                OnPropertyChanged("SDI_Exempt");
            }
        }

        public bool SUI_Exempt
        {
            get { return _data.SUI_Exempt; }
			set
            {
                _data.SUI_Exempt = value;
                OnPropertyChanged("SUI_Exempt");
            }
        }

        public bool Local_Exempt
        {
            get { return _data.Local_Exempt; }
			set
            {
                _data.Local_Exempt = value;
                OnPropertyChanged("Local_Exempt");
            }
        }

        /// <summary>
        /// The Not_Used_ flags are full properties with labels in the description table, so
        /// removing one also changes the set of names GetHumanReadableDescription knows.
        /// </summary>
        public bool Not_Used_32
        {
            get { return _data.Not_Used_32; }
			set
            {
                _data.Not_Used_32 = value;
                OnPropertyChanged("Not_Used_32");
            }
        }

        public bool Not_Used_33
        {
            get { return _data.Not_Used_33; }
			set
            {
                _data.Not_Used_33 = value;
                OnPropertyChanged("Not_Used_33");
            }
        }

        public bool Not_Used_11E
        {
            get { return _data.Not_Used_11E; }
			set
            {
                _data.Not_Used_11E = value;
                OnPropertyChanged("Not_Used_11E");
            }
        }

        public bool Emplr_FICA_Exempt
        {
            get { return _data.Emplr_FICA_Exempt; }
			set
            {
                _data.Emplr_FICA_Exempt = value;
                OnPropertyChanged("Emplr_FICA_Exempt");
            }
        }

        public bool Emplr_FUTA_Exempt
        {
            get { return _data.Emplr_FUTA_Exempt; }
			set
            {
                _data.Emplr_FUTA_Exempt = value;
                OnPropertyChanged("Emplr_FUTA_Exempt");
            }
        }

        public bool Emplr_SWH_Exempt
        {
            get { return _data.Emplr_SWH_Exempt; }
			set
            {
                _data.Emplr_SWH_Exempt = value;
                OnPropertyChanged("Emplr_SWH_Exempt");
            }
        }

        public bool Emplr_SDI_Exempt
        {
            get { return _data.Emplr_SDI_Exempt; }
			set
            {
                _data.Emplr_SDI_Exempt = value;
                OnPropertyChanged("Emplr_SDI_Exempt");
            }
        }

        public bool Emplr_SUI_Exempt
        {
            get { return _data.Emplr_SUI_Exempt; }
			set
            {
                _data.Emplr_SUI_Exempt = value;
                OnPropertyChanged("Emplr_SUI_Exempt");
            }
        }

        public bool Emplr_Local_Exempt
        {
            get { return _data.Emplr_Local_Exempt; }
			set
            {
                _data.Emplr_Local_Exempt = value;
                OnPropertyChanged("Emplr_Local_Exempt");
            }
        }

        public bool Not_Used_32E
        {
            get { return _data.Not_Used_32E; }
			set
            {
                _data.Not_Used_32E = value;
                OnPropertyChanged("Not_Used_32E");
            }
        }

        public bool Not_Used_33E
        {
            get { return _data.Not_Used_33E; }
			set
            {
                _data.Not_Used_33E = value;
                OnPropertyChanged("Not_Used_33E");
            }
        }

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
        /// Overrides the base member and has no entry in the description table, so
        /// GetHumanReadableDescription("DateTimeStamp") returns null.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp; }
			set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>
        /// Overrides the base row ID. Its index in Keys is 2, and Row_Version's is 3.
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
        /// Unlike Row_ID this is not an override; it is a plain string property with its own
        /// notification.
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
        /// Field names match the properties one to one, and each property touches only its own
        /// field, except PrimaryKey, which reuses Pay_ID.
        /// </summary>
        private struct PRSPayData
        {
            internal String Pay_ID;
            internal String Description;
            internal Int16 Pay_Type;
            internal Boolean InOut_Pay;
            internal Boolean Salary;
            internal Boolean Units;
            internal Boolean Weighted_Average_OT;
            internal Boolean EI_Hrs;
            internal Boolean Straight_Pay;
            internal Boolean Supplemental_Pay;
            internal Boolean Retain_YTD;
            internal String Printed_Description;
            internal Boolean Distribute_To_GL;
            internal Boolean Distribute_To_JC;
            internal Boolean Distribute_To_EQ;
            internal Boolean Distribute_to_BL;
            internal String GL_Expense_Account;
            internal String GL_Liability_Account;
            internal String JC_Category;
            internal Boolean Include_in_ACA_hours;
            internal Int16 SuperStream_type;
            internal String Fund_ID;
            internal Int16 Calc_Method;
            internal Double Factor;
            internal String Reg_Pay_ID;
            internal Double Amount;
            internal String Formula;
            internal Boolean FWH_Exempt;
            internal Boolean FICA_Exempt;
            internal Boolean FUTA_Exempt;
            internal Boolean SWH_Exempt;
            internal Boolean SDI_Exempt;
            internal Boolean SUI_Exempt;
            internal Boolean Local_Exempt;
            internal Boolean Not_Used_32;
            internal Boolean Not_Used_33;
            internal Boolean Not_Used_11E;
            internal Boolean Emplr_FICA_Exempt;
            internal Boolean Emplr_FUTA_Exempt;
            internal Boolean Emplr_SWH_Exempt;
            internal Boolean Emplr_SDI_Exempt;
            internal Boolean Emplr_SUI_Exempt;
            internal Boolean Emplr_Local_Exempt;
            internal Boolean Not_Used_32E;
            internal Boolean Not_Used_33E;
            internal String Operator_Stamp;
            /// <summary>
            /// Non-nullable, so an unset stamp reads as DateTime.MinValue rather than null.
            /// </summary>
            internal System.DateTime DateTimeStamp;
            internal String Row_ID;
            internal String Row_Version;
        }

    }
    
}
