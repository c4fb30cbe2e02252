/*
 * Holds one add-on line of a change request, tied to a contract item, extra, cost code and
 * category, with a sequence, description and type. Price and cost each carry a base, a percent and
 * an amount. Six boolean flags are named for cost types (Labor, Material, Subcontract, Equipment,
 * Overhead, Other), followed by Cumulate, Exclude_From_Contract and four User_ flags.
 */
using System;

namespace VelreLor.AccountingCore.DTO
{
    public class PJDCRAddOnItemDTO
    {
        public double Addon_Index { get; set; }
        public string Contract { get; set; }
        public string Contract_Item { get; set; }
        public string Extra { get; set; }
        public string Cost_Code { get; set; }
        public string Category { get; set; }
        public double Sequence { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public double Price_Base { get; set; }
        public double Price_Percent { get; set; }
        public double Price { get; set; }
        public bool Labor { get; set; }
        public bool Material { get; set; }
        public bool Subcontract { get; set; }
        public bool Equipment { get; set; }
        public bool Overhead { get; set; }
        public bool Other { get; set; }
        public bool Cumulate { get; set; }
        public double Cost_Base { get; set; }
        public double Cost_Percent { get; set; }
        public double Cost { get; set; }
        public bool Exclude_From_Contract { get; set; }
        public bool User_Base { get; set; }
        public bool User_Cost_Base { get; set; }
        public bool User_Amount { get; set; }
        public bool User_Cost_Amount { get; set; }
        public DateTime AddOn_DateTimeStamp { get; set; }
    }
}
