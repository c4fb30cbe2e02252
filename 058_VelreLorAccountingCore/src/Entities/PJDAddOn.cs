/*
 * Represents one record as a bindable entity whose values all live in the private PJDAddOnData
 * struct; each property setter writes its field and then raises OnPropertyChanged with the
 * property name. Every property except PrimaryKey carries a PervasiveIdentifier attribute with a
 * short identifier string kept apart from the C# name. A static dictionary maps property names to
 * display labels, and GetHumanReadableDescription looks names up in it. Amounts, percentages and
 * flags are only stored; nothing here computes Price or Cost from their base and percent.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    public class PJDAddOn : EntityBase<PJDAddOnKey>
    {
        #region struct and internal variable
        /// <summary>
        /// A new instance holds the struct defaults: 0 for indexes, amounts and shorts, false for
        /// all flags, null for strings, and DateTime.MinValue for DateTimeStamp.
        /// </summary>
        private PJDAddOnData _data;

        /// <summary>
        /// Every column is one field here. Adding a field needs a property, an identifier attribute
        /// and a description entry to stay aligned with the rest.
        /// </summary>
        private struct PJDAddOnData
        {
            internal double Addon_Index;
            internal double Job_Index;
            internal string Contract;
            internal string Contract_Item;
            internal string Job;
            internal string Extra;
            internal string Cost_Code;
            internal string Category;
            internal double Change_Request_Index;
            internal double Sequence;
            internal string Description;
            internal short Type;
            internal double Price_Base;
            internal double Price_Percent;
            internal double Price;
            internal bool Labor;
            internal bool Material;
            internal bool Subcontract;
            internal bool Equipment;
            internal bool Overhead;
            internal bool Other;
            internal bool Cumulate;
            internal double Cost_Base;
            internal double Cost_Percent;
            internal double Cost;
            internal bool Exclude_From_Contract;
            internal bool User_Base;
            internal bool User_Cost_Base;
            internal bool User_Amount;
            internal bool User_Cost_Amount;
            internal short SOV_Last_Sent_Status;
            internal short Est_Last_Sent_Status;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        };
        #endregion

        #region 8.10 Entity structure

        /// <summary>
        /// A new PJDAddOnKey is built on each read, so editing the returned key does not reach the
        /// entity. The setter routes through Addon_Index, raising Addon_Index and then PrimaryKey.
        /// It needs a non-null value because it reads value.Addon_Index unchecked.
        /// </summary>
        public override PJDAddOnKey PrimaryKey
        {
            get { return new PJDAddOnKey { Addon_Index = Addon_Index }; }
            set
            {
                Addon_Index = value.Addon_Index;
                OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// Returns the label for an exact, case-sensitive property name, or null when the name has
        /// no entry. For example, "Cost_Code" gives "Cost Code", while "cost_code", "PrimaryKey"
        /// and "DateTimeStamp" all give null.
        /// </summary>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // The explicit check makes the ArgumentNullException name propertyName. TryGetValue
            // would also throw on a null key, but it would name its own parameter instead.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string value;
            // The bool result is not needed: value is null after a failed lookup, and that null is
            // returned as is.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out value);
            return value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The identifier string in each attribute is independent of the property name and of the
        /// description key. Renaming a property changes neither, so the OnPropertyChanged literal
        /// and the dictionary key must be edited by hand to match.
        /// </summary>
        [PervasiveIdentifier("AINDEX")]
        public double Addon_Index
        {
            get { return _data.Addon_Index; }
            set
            {
                _data.Addon_Index = value;
                OnPropertyChanged("Addon_Index");
            }
        }

        /// <summary>
        /// Job_Index and Job are set separately; changing one does not update the other.
        /// </summary>
        [PervasiveIdentifier("AJOBID")]
        public double Job_Index
        {
            get { return _data.Job_Index; }
            set
            {
                _data.Job_Index = value;
                OnPropertyChanged("Job_Index");
            }
        }

        /// <summary>
        /// Contract and Contract_Item are plain strings; null and empty are both accepted and
        /// stored.
        /// </summary>
        [PervasiveIdentifier("ACN")]
        public string Contract
        {
            get { return _data.Contract; }
            set
            {
                _data.Contract = value;
                OnPropertyChanged("Contract");
            }
        }

        [PervasiveIdentifier("ACNI")]
        public string Contract_Item
        {
            get { return _data.Contract_Item; }
            set
            {
                _data.Contract_Item = value;
                OnPropertyChanged("Contract_Item");
            }
        }

        [PervasiveIdentifier("AJOB")]
        public string Job
        {
            get { return _data.Job; }
            set
            {
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }

        [PervasiveIdentifier("AEXTRA")]
        public string Extra
        {
            get { return _data.Extra; }
            set
            {
                _data.Extra = value;
                OnPropertyChanged("Extra");
            }
        }

        [PervasiveIdentifier("ACSTCOD")]
        public string Cost_Code
        {
            get { return _data.Cost_Code; }
            set
            {
                _data.Cost_Code = value;
                OnPropertyChanged("Cost_Code");
            }
        }

        [PervasiveIdentifier("ACAT")]
        public string Category
        {
            get { return _data.Category; }
            set
            {
                _data.Category = value;
                OnPropertyChanged("Category");
            }
        }

        /// <summary>
        /// Change_Request_Index and Sequence are doubles like the other indexes. Nothing here
        /// checks that they match any other record or are unique.
        /// </summary>
        [PervasiveIdentifier("ACEID")]
        public double Change_Request_Index
        {
            get { return _data.Change_Request_Index; }
            set
            {
                _data.Change_Request_Index = value;
                OnPropertyChanged("Change_Request_Index");
            }
        }

        [PervasiveIdentifier("ASEQ")]
        public double Sequence
        {
            get { return _data.Sequence; }
            set
            {
                _data.Sequence = value;
                OnPropertyChanged("Sequence");
            }
        }

        [PervasiveIdentifier("ADESC")]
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
        /// Type is a plain short with no range check, so any value from -32768 to 32767 is accepted
        /// and stored.
        /// </summary>
        [PervasiveIdentifier("ATYPE")]
        public short Type
        {
            get { return _data.Type; }
            set
            {
                _data.Type = value;
                OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Price_Base, Price_Percent and Price are three separate fields. Setting Price_Base to
        /// 1000 and Price_Percent to 10 leaves Price at whatever it held, since no code here
        /// multiplies them.
        /// </summary>
        [PervasiveIdentifier("ABASE")]
        public double Price_Base
        {
            get { return _data.Price_Base; }
            set
            {
                _data.Price_Base = value;
                OnPropertyChanged("Price_Base");
            }
        }

        [PervasiveIdentifier("APCT")]
        public double Price_Percent
        {
            get { return _data.Price_Percent; }
            set
            {
                _data.Price_Percent = value;
                OnPropertyChanged("Price_Percent");
            }
        }

        [PervasiveIdentifier("AAMT")]
        public double Price
        {
            get { return _data.Price; }
            set
            {
                _data.Price = value;
                OnPropertyChanged("Price");
            }
        }

        /// <summary>
        /// The six flags from Labor through Other, plus Cumulate, are independent bools; setting
        /// one neither sets nor clears any other.
        /// </summary>
        [PervasiveIdentifier("ALABOR")]
        public bool Labor
        {
            get { return _data.Labor; }
            set
            {
                _data.Labor = value;
                OnPropertyChanged("Labor");
            }
        }

        [PervasiveIdentifier("AMAT")]
        public bool Material
        {
            get { return _data.Material; }
            set
            {
                _data.Material = value;
                OnPropertyChanged("Material");
            }
        }

        [PervasiveIdentifier("ASUB")]
        public bool Subcontract
        {
            get { return _data.Subcontract; }
            set
            {
                _data.Subcontract = value;
                OnPropertyChanged("Subcontract");
            }
        }

        [PervasiveIdentifier("AEQ")]
        public bool Equipment
        {
            get { return _data.Equipment; }
            set
            {
                _data.Equipment = value;
                OnPropertyChanged("Equipment");
            }
        }

        [PervasiveIdentifier("AOV")]
        public bool Overhead
        {
            get { return _data.Overhead; }
            set
            {
                _data.Overhead = value;
                OnPropertyChanged("Overhead");
            }
        }

        [PervasiveIdentifier("AOT")]
        public bool Other
        {
            get { return _data.Other; }
            set
            {
                _data.Other = value;
                OnPropertyChanged("Other");
            }
        }

        [PervasiveIdentifier("ACUMUL")]
        public bool Cumulate
        {
            get { return _data.Cumulate; }
            set
            {
                _data.Cumulate = value;
                OnPropertyChanged("Cumulate");
            }
        }

        /// <summary>
        /// Cost_Base, Cost_Percent and Cost are stored the same way as the price fields, with no
        /// computation between them.
        /// </summary>
        [PervasiveIdentifier("ACBASE")]
        public double Cost_Base
        {
            get { return _data.Cost_Base; }
            set
            {
                _data.Cost_Base = value;
                OnPropertyChanged("Cost_Base");
            }
        }

        [PervasiveIdentifier("ACTPCT")]
        public double Cost_Percent
        {
            get { return _data.Cost_Percent; }
            set
            {
                _data.Cost_Percent = value;
                OnPropertyChanged("Cost_Percent");
            }
        }

        [PervasiveIdentifier("ACTAMT")]
        public double Cost
        {
            get { return _data.Cost; }
            set
            {
                _data.Cost = value;
                OnPropertyChanged("Cost");
            }
        }

        /// <summary>
        /// Stored as given; no other member of this class reads it.
        /// </summary>
        [PervasiveIdentifier("AEFCN")]
        public bool Exclude_From_Contract
        {
            get { return _data.Exclude_From_Contract; }
            set
            {
                _data.Exclude_From_Contract = value;
                OnPropertyChanged("Exclude_From_Contract");
            }
        }

        /// <summary>
        /// The four User_ flags are stored independently of the base and amount fields beside them,
        /// so toggling one changes no number.
        /// </summary>
        [PervasiveIdentifier("AUB")]
        public bool User_Base
        {
            get { return _data.User_Base; }
            set
            {
                _data.User_Base = value;
                OnPropertyChanged("User_Base");
            }
        }

        [PervasiveIdentifier("AUCB")]
        public bool User_Cost_Base
        {
            get { return _data.User_Cost_Base; }
            set
            {
                _data.User_Cost_Base = value;
                OnPropertyChanged("User_Cost_Base");
            }
        }

        [PervasiveIdentifier("AUA")]
        public bool User_Amount
        {
            get { return _data.User_Amount; }
            set
            {
                _data.User_Amount = value;
                OnPropertyChanged("User_Amount");
            }
        }

        [PervasiveIdentifier("AUCA")]
        public bool User_Cost_Amount
        {
            get { return _data.User_Cost_Amount; }
            set
            {
                _data.User_Cost_Amount = value;
                OnPropertyChanged("User_Cost_Amount");
            }
        }

        /// <summary>
        /// SOV_Last_Sent_Status and Est_Last_Sent_Status are unchecked shorts, like Type.
        /// </summary>
        [PervasiveIdentifier("ALSST")]
        public short SOV_Last_Sent_Status
        {
            get { return _data.SOV_Last_Sent_Status; }
            set
            {
                _data.SOV_Last_Sent_Status = value;
                OnPropertyChanged("SOV_Last_Sent_Status");
            }
        }

        [PervasiveIdentifier("AELSST")]
        public short Est_Last_Sent_Status
        {
            get { return _data.Est_Last_Sent_Status; }
            set
            {
                _data.Est_Last_Sent_Status = value;
                OnPropertyChanged("Est_Last_Sent_Status");
            }
        }

        /// <summary>
        /// Operator_Stamp and DateTimeStamp change only by direct assignment; no other setter
        /// updates them.
        /// </summary>
        [PervasiveIdentifier("AOPSTP")]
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
        /// DateTimeStamp and Row_ID override base members. DateTimeStamp is the only property with
        /// no entry in PropertyDescriptionMappingDictionary, so its description lookup returns
        /// null.
        /// </summary>
        [PervasiveIdentifier("ADTSTP")]
        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp; }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        [PervasiveIdentifier("ARWID")]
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
        /// Row_Version is declared only here and, unlike Row_ID, does not override a base member.
        /// </summary>
        [PervasiveIdentifier("ARWVR")]
        public string Row_Version
        {
            get { return _data.Row_Version; }
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }
        }

        #endregion
        #region Property descriptions

        /// <summary>
        /// Keys are property names, matched with the dictionary's default case-sensitive
        /// comparison, and values are display labels. The collection initializer calls Add for each
        /// pair, so a duplicated key makes type initialization fail, surfacing as a
        /// TypeInitializationException. readonly only stops the field from being reassigned;
        /// entries can still be added, removed or changed through it.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { "Addon_Index", "Add-on Index" },
            { "Job_Index", "Job Index" },
            { "Contract", "Contract" },
            { "Contract_Item", "Contract Item" },
            { "Job", "Job" },
            { "Extra", "Extra" },
            { "Cost_Code", "Cost Code" },
            { "Category", "Category" },
            { "Change_Request_Index", "Change Request Index" },
            { "Sequence", "Sequence" },
            { "Description", "Description" },
            { "Type", "Type" },
            { "Price_Base", "Price Base" },
            { "Price_Percent", "Price Percent" },
            { "Price", "Price" },
            { "Labor", "Labor" },
            { "Material", "Material" },
            { "Subcontract", "Subcontract" },
            { "Equipment", "Equipment" },
            { "Overhead", "Overhead" },
            { "Other", "Other" },
            { "Cumulate", "Cumulate" },
            { "Cost_Base", "Cost Base" },
            { "Cost_Percent", "Cost Percent" },
            { "Cost", "Cost" },
            { "Exclude_From_Contract", "Exclude From Contract" },
            { "User_Base", "User Base" },
            { "User_Cost_Base", "User Cost Base" },
            { "User_Amount", "User Amount" },
            { "User_Cost_Amount", "User Cost Amount" },
            { "SOV_Last_Sent_Status", "SOV Last Sent Status" },
            { "Est_Last_Sent_Status", "Est Last Sent Status" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" },
        };

        #endregion
    }
}
