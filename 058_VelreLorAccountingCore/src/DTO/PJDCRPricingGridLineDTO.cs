/*
 * Carries one line of the change request pricing grid. The line is tied to its header by
 * Change_Request_Index and CR_DateTimeStamp, and to its own detail record by
 * Change_Request_Detail_Index and CRDetailDateTimeStamp. Costs and prices are split into six
 * blocks: labor, material, equipment, subcontract, other and overhead. Each block keeps the same
 * run of category, quantity, unit of measure, per-unit price, price, per-unit cost and cost,
 * followed by line totals and a set of User_ flags. No property has a default or any logic.
 */
using System;

namespace VelreLor.AccountingCore.DTO
{
    public class PJDCRPricingGridLineDTO
    {
        /// <summary>
        /// These two values match the header's index and timestamp, and this class does not check
        /// that they agree.
        /// </summary>
        public double Change_Request_Index { get; set; }
        public DateTime CR_DateTimeStamp { get; set; }
        public short Pricing_Method { get; set; }
        public double Sequence { get; set; }
        public double Pj_Job { get; set; }
        /// <summary>
        /// Last-sent statuses are stored as short codes, one for the estimate and one for the
        /// schedule of values.
        /// </summary>
        public short Est_Last_Sent_Status { get; set; }
        public short SOV_Last_Sent_Status { get; set; }
        public string VendorContact { get; set; }
        public string MiscellaneousContact { get; set; }
        /// <summary>
        /// Key of the detail record this grid line represents, separate from the header index
        /// above.
        /// </summary>
        public double Change_Request_Detail_Index { get; set; }
        public string Contract { get; set; }
        public string Contract_Item { get; set; }
        public bool Unit_Price_CI { get; set; }
        public string Extra { get; set; }
        public string Cost_Code { get; set; }
        public string Category { get; set; }
        public string Spec_Section { get; set; }
        public string Item_Number { get; set; }
        public string Description { get; set; }
        public short Type { get; set; }
        public string Type_Description { get; set; }
        public DateTime? Date { get; set; }
        public double Quantity { get; set; }
        public string Unit_Of_Measure { get; set; }
        public double Production_Units { get; set; }
        public string Production_Unit_Descript { get; set; }
        /// <summary>
        /// The labor block sets the pattern the later blocks repeat: category, quantity, unit of
        /// measure, price per unit, price, cost per unit, cost.
        /// </summary>
        public string Labor_Category { get; set; }
        public double Labor_Quantity { get; set; }
        public string Labor_Unit_Of_Measure { get; set; }
        public double Labor_Price_Per_Unit { get; set; }
        public double Labor_Price { get; set; }
        public double Labor_Cost_Per_Unit { get; set; }
        public double Labor_Cost { get; set; }
        public string Material_Category { get; set; }
        public double Material_Quantity { get; set; }
        public string Material_Unit_Of_Measure { get; set; }
        public double Material_Price_Per_Unit { get; set; }
        public double Material_Price { get; set; }
        public double Material_Cost_Per_Unit { get; set; }
        public double Material_Cost { get; set; }
        public string Equipment_Category { get; set; }
        public double Equipment_Quantity { get; set; }
        public string Equipment_Unit_Of_Measure { get; set; }
        public double Equipment_Price_Per_Unit { get; set; }
        public double Equipment_Price { get; set; }
        public double Equipment_Cost_Per_Unit { get; set; }
        public double Equipment_Cost { get; set; }
        public string Subcontract_Category { get; set; }
        public double Subcontract_Quantity { get; set; }
        public string Subcontract_Unit_Of_Measure { get; set; }
        /// <summary>
        /// Spelled differently from the other blocks' _Price_Per_Unit properties, so any name-based
        /// mapping must use this exact name.
        /// </summary>
        public double Subcontract_PriceUnit { get; set; }
        public double Subcontract_Price { get; set; }
        public double Subcontract_Cost_Per_Unit { get; set; }
        public double Subcontract_Cost { get; set; }
        public string Other_Category { get; set; }
        public double Other_Quantity { get; set; }
        public string Other_Unit_Of_Measure { get; set; }
        public double Other_Price_Per_Unit { get; set; }
        public double Other_Price { get; set; }
        public double Other_Cost_Per_Unit { get; set; }
        public double Other_Cost { get; set; }
        public string Overhead_Category { get; set; }
        public double Overhead_Quantity { get; set; }
        public string Overhead_Unit_Of_Measure { get; set; }
        public double Overhead_Price_Per_Unit { get; set; }
        public double Overhead_Price { get; set; }
        public double Overhead_Cost_Per_Unit { get; set; }
        public double Overhead_Cost { get; set; }
        /// <summary>
        /// Line-level totals and unit figures are stored values and are not computed from the six
        /// blocks above inside this class.
        /// </summary>
        public double Total_Price { get; set; }
        public double Total_Cost { get; set; }
        public double Unit_Price { get; set; }
        public double Price { get; set; }
        public double Unit_Cost { get; set; }
        public double Cost { get; set; }
        public DateTime? Requested_Date { get; set; }
        public DateTime? Response_Due_Date { get; set; }
        public string Reference_Number { get; set; }
        public DateTime? Price_Date { get; set; }
        public double Vendor_Price { get; set; }
        public DateTime? Received_From_Vendor_On { get; set; }
        public string Schedule_Impact { get; set; }
        public bool No_Impact { get; set; }
        public string Vendor { get; set; }
        public string Commitment { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// Cd_Misc begins a group of miscellaneous fields whose amount is a non-nullable double, so
        /// an unset amount reads as 0.
        /// </summary>
        public bool Cd_Misc { get; set; }
        public DateTime? Cd_Misc_Date { get; set; }
        public string Cd_Misc_Text { get; set; }
        public string Cd_Misc_List { get; set; }
        public double Cd_Misc_Amount { get; set; }
        /// <summary>
        /// User_ flags come in price and cost pairs, first for the whole line and then per block:
        /// La, Ma, Eq, Su, Ot, Ov.
        /// </summary>
        public bool User_Amt { get; set; }
        public bool User_Cost_Amt { get; set; }
        public bool User_La_Amt { get; set; }
        public bool User_La_Cost_Amt { get; set; }
        public bool User_Ma_Amt { get; set; }
        public bool User_Ma_Cost_Amt { get; set; }
        public bool User_Eq_Amt { get; set; }
        public bool User_Eq_Cost_Amt { get; set; }
        public bool User_Su_Amt { get; set; }
        public bool User_Su_Cost_Amt { get; set; }
        public bool User_Ot_Amt { get; set; }
        /// <summary>
        /// This cost flag puts Cost before the block letters, unlike its neighbours, so name-based
        /// mapping must match it exactly.
        /// </summary>
        public bool User_Cost_Ot_Amt { get; set; }
        public bool User_Ov_Amt { get; set; }
        public bool User_Cost_Ov_Amt { get; set; }
        /// <summary>
        /// These two indexes point to a commitment change order and its detail line, and they
        /// default to 0 when unset.
        /// </summary>
        public double Commitment_CO_Index { get; set; }
        public double Commitment_CO_Detail_Index { get; set; }
        /// <summary>
        /// The name contains a double underscore and must be matched exactly by any name-based
        /// mapping.
        /// </summary>
        public string Phase_Code__Item { get; set; }
        /// <summary>
        /// Nullable timestamp of the detail record, unlike CR_DateTimeStamp, which always holds a
        /// value.
        /// </summary>
        public DateTime? CRDetailDateTimeStamp { get; set; }
    }
}
