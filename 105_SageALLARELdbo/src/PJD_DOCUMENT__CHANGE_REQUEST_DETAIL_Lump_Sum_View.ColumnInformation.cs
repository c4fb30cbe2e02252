/*
 * Declares, inside the nested ColumnInformation class of the
 * PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View record, one static readonly Column object per
 * named column, so other code can refer to a column through a field such as
 * ColumnInformation.Contract instead of a bare string. Each Column is built from the column's name
 * string, a Datatype value, a boolean flag and, for NVarchar columns only, two more numbers. No
 * field reads another, so all are created once when the class is first initialized, and their
 * declaration order carries no dependency.
 */
namespace Sage.ALLAREL.dbo
{
    using System;
    using Sage.SQL;

    public partial class PJD_DOCUMENT__CHANGE_REQUEST_DETAIL_Lump_Sum_View : GuidRecord , Sage.PersistentStorage.Interfaces.IPOCOCommon 
    {
        public partial class ColumnInformation
        {
            /// <summary>
            /// The boolean flag is false only here and on _RowVersion, and every other column
            /// passes true. Each name string matches its field name exactly, but the two are
            /// separate: renaming a field leaves the string, and so the column name, unchanged, so
            /// change both together.
            /// </summary>
            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
            /// <summary>
            /// _RowVersion is VarBinary and is a different column from the NVarchar Row_Version
            /// near the end, just as _Id differs from Row_ID, so choose the field by its exact
            /// spelling.
            /// </summary>
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
            /// <summary>
            /// The index and sequence columns use Datatype.Decimal rather than an integer type, as
            /// do the Commitment_CO index columns further down, so code reading them should expect
            /// decimal values.
            /// </summary>
            public static readonly Column Change_Request_Detail_Index = new Column("Change_Request_Detail_Index", Datatype.Decimal, true);
            public static readonly Column Change_Request_Index = new Column("Change_Request_Index", Datatype.Decimal, true);
            public static readonly Column Sequence = new Column("Sequence", Datatype.Decimal, true);
            /// <summary>
            /// On every NVarchar column in this class the fourth argument is 0 and the fifth
            /// varies, from 8 on the category columns up to 1005 on Description and Comments; here
            /// it is 16.
            /// </summary>
            public static readonly Column Contract = new Column("Contract", Datatype.NVarchar, true, 0, 16);
            public static readonly Column Contract_Item = new Column("Contract_Item", Datatype.NVarchar, true, 0, 15);
            public static readonly Column Extra = new Column("Extra", Datatype.NVarchar, true, 0, 15);
            public static readonly Column Cost_Code = new Column("Cost_Code", Datatype.NVarchar, true, 0, 17);
            public static readonly Column Spec_Section = new Column("Spec_Section", Datatype.NVarchar, true, 0, 20);
            public static readonly Column Item_Number = new Column("Item_Number", Datatype.NVarchar, true, 0, 17);
            public static readonly Column Description = new Column("Description", Datatype.NVarchar, true, 0, 1005);
            public static readonly Column Type = new Column("Type", Datatype.NVarchar, true, 0, 25);
            /// <summary>
            /// Date columns use DateTime2, while Time_Stamp near the end uses Datatype.Time, so the
            /// stamp's date and time sit in two separate columns, Date_Stamp and Time_Stamp.
            /// </summary>
            public static readonly Column Date = new Column("Date", Datatype.DateTime2, true);
            public static readonly Column Quantity = new Column("Quantity", Datatype.Decimal, true);
            public static readonly Column Unit_Of_Measure = new Column("Unit_Of_Measure", Datatype.NVarchar, true, 0, 25);
            public static readonly Column Production_Units = new Column("Production_Units", Datatype.Decimal, true);
            public static readonly Column Production_Unit_Descript = new Column("Production_Unit_Descript", Datatype.NVarchar, true, 0, 11);
            /// <summary>
            /// Six cost groups follow in the same order, Labor, Material, Equipment, Subcontract,
            /// Other and Overhead, each with seven columns: an NVarchar category passing 8, a
            /// Decimal quantity, an NVarchar unit of measure passing 25, then Decimal price per
            /// unit, price, cost per unit and cost.
            /// </summary>
            public static readonly Column Labor_Category = new Column("Labor_Category", Datatype.NVarchar, true, 0, 8);
            public static readonly Column Labor_Quantity = new Column("Labor_Quantity", Datatype.Decimal, true);
            public static readonly Column Labor_Unit_Of_Measure = new Column("Labor_Unit_Of_Measure", Datatype.NVarchar, true, 0, 25);
            public static readonly Column Labor_Price_Per_Unit = new Column("Labor_Price_Per_Unit", Datatype.Decimal, true);
            public static readonly Column Labor_Price = new Column("Labor_Price", Datatype.Decimal, true);
            public static readonly Column Labor_Cost_Per_Unit = new Column("Labor_Cost_Per_Unit", Datatype.Decimal, true);
            public static readonly Column Labor_Cost = new Column("Labor_Cost", Datatype.Decimal, true);
            public static readonly Column Material_Category = new Column("Material_Category", Datatype.NVarchar, true, 0, 8);
            public static readonly Column Material_Quantity = new Column("Material_Quantity", Datatype.Decimal, true);
            public static readonly Column Material_Unit_Of_Measure = new Column("Material_Unit_Of_Measure", Datatype.NVarchar, true, 0, 25);
            public static readonly Column Material_Price_Per_Unit = new Column("Material_Price_Per_Unit", Datatype.Decimal, true);
            public static readonly Column Material_Price = new Column("Material_Price", Datatype.Decimal, true);
            public static readonly Column Material_Cost_Per_Unit = new Column("Material_Cost_Per_Unit", Datatype.Decimal, true);
            public static readonly Column Material_Cost = new Column("Material_Cost", Datatype.Decimal, true);
            public static readonly Column Equipment_Category = new Column("Equipment_Category", Datatype.NVarchar, true, 0, 8);
            public static readonly Column Equipment_Quantity = new Column("Equipment_Quantity", Datatype.Decimal, true);
            public static readonly Column Equipment_Unit_Of_Measure = new Column("Equipment_Unit_Of_Measure", Datatype.NVarchar, true, 0, 25);
            public static readonly Column Equipment_Price_Per_Unit = new Column("Equipment_Price_Per_Unit", Datatype.Decimal, true);
            public static readonly Column Equipment_Price = new Column("Equipment_Price", Datatype.Decimal, true);
            public static readonly Column Equipment_Cost_Per_Unit = new Column("Equipment_Cost_Per_Unit", Datatype.Decimal, true);
            public static readonly Column Equipment_Cost = new Column("Equipment_Cost", Datatype.Decimal, true);
            public static readonly Column Subcontract_Category = new Column("Subcontract_Category", Datatype.NVarchar, true, 0, 8);
            public static readonly Column Subcontract_Quantity = new Column("Subcontract_Quantity", Datatype.Decimal, true);
            public static readonly Column Subcontract_Unit_Of_Measure = new Column("Subcontract_Unit_Of_Measure", Datatype.NVarchar, true, 0, 25);
            /// <summary>
            /// This column is named Subcontract_PriceUnit, not Subcontract_Price_Per_Unit as the
            /// pattern of the other five groups would give, so code that builds names from that
            /// pattern will not find it; refer to the field directly.
            /// </summary>
            public static readonly Column Subcontract_PriceUnit = new Column("Subcontract_PriceUnit", Datatype.Decimal, true);
            public static readonly Column Subcontract_Price = new Column("Subcontract_Price", Datatype.Decimal, true);
            public static readonly Column Subcontract_Cost_Per_Unit = new Column("Subcontract_Cost_Per_Unit", Datatype.Decimal, true);
            public static readonly Column Subcontract_Cost = new Column("Subcontract_Cost", Datatype.Decimal, true);
            public static readonly Column Other_Category = new Column("Other_Category", Datatype.NVarchar, true, 0, 8);
            public static readonly Column Other_Quantity = new Column("Other_Quantity", Datatype.Decimal, true);
            public static readonly Column Other_Unit_Of_Measure = new Column("Other_Unit_Of_Measure", Datatype.NVarchar, true, 0, 25);
            public static readonly Column Other_Price_Per_Unit = new Column("Other_Price_Per_Unit", Datatype.Decimal, true);
            public static readonly Column Other_Price = new Column("Other_Price", Datatype.Decimal, true);
            public static readonly Column Other_Cost_Per_Unit = new Column("Other_Cost_Per_Unit", Datatype.Decimal, true);
            public static readonly Column Other_Cost = new Column("Other_Cost", Datatype.Decimal, true);
            public static readonly Column Overhead_Category = new Column("Overhead_Category", Datatype.NVarchar, true, 0, 8);
            public static readonly Column Overhead_Quantity = new Column("Overhead_Quantity", Datatype.Decimal, true);
            public static readonly Column Overhead_Unit_Of_Measure = new Column("Overhead_Unit_Of_Measure", Datatype.NVarchar, true, 0, 25);
            public static readonly Column Overhead_Price_Per_Unit = new Column("Overhead_Price_Per_Unit", Datatype.Decimal, true);
            public static readonly Column Overhead_Price = new Column("Overhead_Price", Datatype.Decimal, true);
            public static readonly Column Overhead_Cost_Per_Unit = new Column("Overhead_Cost_Per_Unit", Datatype.Decimal, true);
            public static readonly Column Overhead_Cost = new Column("Overhead_Cost", Datatype.Decimal, true);
            /// <summary>
            /// Total_Price and Total_Cost are plain Decimal columns, and nothing in this class
            /// derives them from the six group columns above.
            /// </summary>
            public static readonly Column Total_Price = new Column("Total_Price", Datatype.Decimal, true);
            public static readonly Column Total_Cost = new Column("Total_Cost", Datatype.Decimal, true);
            public static readonly Column Requested_Date = new Column("Requested_Date", Datatype.DateTime2, true);
            public static readonly Column Response_Due_Date = new Column("Response_Due_Date", Datatype.DateTime2, true);
            public static readonly Column Reference_Number = new Column("Reference_Number", Datatype.NVarchar, true, 0, 17);
            public static readonly Column Price_Date = new Column("Price_Date", Datatype.DateTime2, true);
            public static readonly Column Vendor_Price = new Column("Vendor_Price", Datatype.Decimal, true);
            public static readonly Column Received_From_Vendor_On = new Column("Received_From_Vendor_On", Datatype.DateTime2, true);
            public static readonly Column Schedule_Impact = new Column("Schedule_Impact", Datatype.NVarchar, true, 0, 25);
            /// <summary>
            /// No_Impact is a Bit column kept apart from the NVarchar Schedule_Impact text just
            /// above it, so each must be read and written on its own.
            /// </summary>
            public static readonly Column No_Impact = new Column("No_Impact", Datatype.Bit, true);
            public static readonly Column Vendor = new Column("Vendor", Datatype.NVarchar, true, 0, 15);
            /// <summary>
            /// Contact columns pass 69 and their matching ID columns pass 41, the same pair used by
            /// Cd_Misc_Contact and Cd_Misc_Contact_ID below, and Row_ID also passes 41.
            /// </summary>
            public static readonly Column Vendor_Contact = new Column("Vendor_Contact", Datatype.NVarchar, true, 0, 69);
            public static readonly Column Vendor_Contact_ID = new Column("Vendor_Contact_ID", Datatype.NVarchar, true, 0, 41);
            public static readonly Column Commitment = new Column("Commitment", Datatype.NVarchar, true, 0, 17);
            public static readonly Column Comments = new Column("Comments", Datatype.NVarchar, true, 0, 1005);
            /// <summary>
            /// The Cd_Misc columns form one set: a Bit, a DateTime2 date, NVarchar text passing
            /// 105, an NVarchar list passing 25, a Decimal amount, and a contact with its ID.
            /// </summary>
            public static readonly Column Cd_Misc = new Column("Cd_Misc", Datatype.Bit, true);
            public static readonly Column Cd_Misc_Date = new Column("Cd_Misc_Date", Datatype.DateTime2, true);
            public static readonly Column Cd_Misc_Text = new Column("Cd_Misc_Text", Datatype.NVarchar, true, 0, 105);
            public static readonly Column Cd_Misc_List = new Column("Cd_Misc_List", Datatype.NVarchar, true, 0, 25);
            public static readonly Column Cd_Misc_Amount = new Column("Cd_Misc_Amount", Datatype.Decimal, true);
            public static readonly Column Cd_Misc_Contact = new Column("Cd_Misc_Contact", Datatype.NVarchar, true, 0, 69);
            public static readonly Column Cd_Misc_Contact_ID = new Column("Cd_Misc_Contact_ID", Datatype.NVarchar, true, 0, 41);
            /// <summary>
            /// Twelve Bit flags follow as six pairs, one _Amt flag and one cost flag for each
            /// two-letter code; for Ot and Ov the word Cost comes before the code, as in
            /// User_Cost_Ot_Amt, unlike the first four pairs, so match these names exactly.
            /// </summary>
            public static readonly Column User_La_Amt = new Column("User_La_Amt", Datatype.Bit, true);
            public static readonly Column User_La_Cost_Amt = new Column("User_La_Cost_Amt", Datatype.Bit, true);
            public static readonly Column User_Ma_Amt = new Column("User_Ma_Amt", Datatype.Bit, true);
            public static readonly Column User_Ma_Cost_Amt = new Column("User_Ma_Cost_Amt", Datatype.Bit, true);
            public static readonly Column User_Eq_Amt = new Column("User_Eq_Amt", Datatype.Bit, true);
            public static readonly Column User_Eq_Cost_Amt = new Column("User_Eq_Cost_Amt", Datatype.Bit, true);
            public static readonly Column User_Su_Amt = new Column("User_Su_Amt", Datatype.Bit, true);
            public static readonly Column User_Su_Cost_Amt = new Column("User_Su_Cost_Amt", Datatype.Bit, true);
            public static readonly Column User_Ot_Amt = new Column("User_Ot_Amt", Datatype.Bit, true);
            public static readonly Column User_Cost_Ot_Amt = new Column("User_Cost_Ot_Amt", Datatype.Bit, true);
            public static readonly Column User_Ov_Amt = new Column("User_Ov_Amt", Datatype.Bit, true);
            public static readonly Column User_Cost_Ov_Amt = new Column("User_Cost_Ov_Amt", Datatype.Bit, true);
            /// <summary>
            /// Commitment_CO passes 17 like Commitment, while its two index columns are Decimal
            /// like the change request indexes at the top.
            /// </summary>
            public static readonly Column Commitment_CO = new Column("Commitment_CO", Datatype.NVarchar, true, 0, 17);
            public static readonly Column Commitment_CO_Index = new Column("Commitment_CO_Index", Datatype.Decimal, true);
            public static readonly Column Commitment_CO_Detail_Index = new Column("Commitment_CO_Detail_Index", Datatype.Decimal, true);
            /// <summary>
            /// The double underscore in Phase_Code__Item appears in both the field and its name
            /// string, and the column passes 42.
            /// </summary>
            public static readonly Column Phase_Code__Item = new Column("Phase_Code__Item", Datatype.NVarchar, true, 0, 42);
            public static readonly Column Operator_Stamp = new Column("Operator_Stamp", Datatype.NVarchar, true, 0, 25);
            public static readonly Column Date_Stamp = new Column("Date_Stamp", Datatype.DateTime2, true);
            public static readonly Column Time_Stamp = new Column("Time_Stamp", Datatype.Time, true);
            /// <summary>
            /// Row_ID and Row_Version are NVarchar columns passing true like the other data
            /// columns, and are separate from the _Id and _RowVersion columns at the top that pass
            /// false.
            /// </summary>
            public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41);
            public static readonly Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true, 0, 25);
        }
    }
}
