/*
 * Holds one change request detail line as flat fields: contract item and cost coding, a price and
 * cost block for each of six cost types, totals, vendor and Cd_Misc fields, User_ flags and the
 * row's date-time stamp. Its only logic is CompareTo, which orders two items by comparing their
 * JavaScriptSerializer JSON text after SerializeToJson turns empty strings into null. Two items
 * compare as zero when their serialized text matches, so any property added here becomes part of
 * the comparison.
 */
using System;
using System.Web.Script.Serialization;

namespace VelreLor.AccountingCore.DTO
{
    public class PJDCRDetailItemDTO : IComparable
    {
        public string Vendor_Contact_ID { get; set; }
        public string Cd_Misc_Contact_ID { get; set; }
        public double Sequence { get; set; }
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
        public string Type { get; set; }
        public string Type_Description { get; set; }
        public DateTime? Date { get; set; }
        /// <summary>
        /// Each cost type (Labor, Material, Equipment, Subcontract, Other, Overhead) repeats one
        /// block: category, quantity, unit of measure, price per unit, price, cost per unit and
        /// cost.
        /// </summary>
        public double Quantity { get; set; }
        public string Unit_Of_Measure { get; set; }
        public double Production_Units { get; set; }
        public string Production_Unit_Descript { get; set; }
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
        /// In the subcontract block the per-unit price is named Subcontract_PriceUnit, not
        /// Subcontract_Price_Per_Unit, so code that builds names from the shared pattern must
        /// handle this one separately.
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
        public bool Cd_Misc { get; set; }
        public DateTime? Cd_Misc_Date { get; set; }
        public string Cd_Misc_Text { get; set; }
        public string Cd_Misc_List { get; set; }
        public double Cd_Misc_Amount { get; set; }
        /// <summary>
        /// The User_ flags come in pairs, one plain and one with Cost in the name, for the whole
        /// line and for each short prefix; the Ot and Ov pairs put Cost before the prefix
        /// (User_Cost_Ot_Amt).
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
        public bool User_Cost_Ot_Amt { get; set; }
        public bool User_Ov_Amt { get; set; }
        public bool User_Cost_Ov_Amt { get; set; }
        public double Commitment_CO_Index { get; set; }
        public double Commitment_CO_Detail_Index { get; set; }
        public string Phase_Code__Item { get; set; }
        /// <summary>
        /// This stamp is a non-nullable DateTime, unlike the other dates, so it reads
        /// DateTime.MinValue when unset; it is serialized like every other field and so takes part
        /// in CompareTo.
        /// </summary>
        public DateTime CRDetailDateTimeStamp { get; set; }

        /// <summary>
        /// The `as` cast gives null for a null or non-matching argument, and its JSON is then
        /// empty, so any item that serializes to non-empty text compares greater than it (positive
        /// result). Otherwise the first character where the two JSON texts differ decides the sign
        /// under String.Compare's culture-sensitive rules. Example: if two items differ only in
        /// Sequence, 10 and 9, the texts split at '1' against '9', so the item with 10 compares
        /// lower.
        /// </summary>
        public int CompareTo(object obj)
        {
            var thisJson = SerializeToJson(this);
            var comparedJson = SerializeToJson(obj as PJDCRDetailItemDTO);
            return String.Compare(thisJson, comparedJson);
        }

        /// <summary>
        /// Returns String.Empty for null input, and also when serialization throws, because the
        /// exception is caught and dropped; two items that both fail therefore compare as equal.
        /// </summary>
        private string SerializeToJson(PJDCRDetailItemDTO detailDTO)
        {
            string serializedJson = String.Empty;
            if (detailDTO != null){
                try{
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    serializedJson = serializer.Serialize(detailDTO);
                    // An empty string property serializes as "", and this step turns it into null.
                    // Example: Extra = "" gives "Extra":null, the same text as Extra = null, so
                    // the two items compare as equal.
                    serializedJson = serializedJson.Replace("\"\"", "null");
                }
                catch (Exception){

                }
            }
            return serializedJson;
        }
    }

}
