using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The data to display in the CR Add-On Grid.
    /// </summary>
    public class PJDCRAddOnGridLineDTO
    {
        /// <summary>
        /// Foreign key to PJDCRHeader.
        /// </summary>
        public double Change_Request_Index { get; set; }

        /// <summary>
        /// Foreign key to PJDCRHeader Date/Timestamp
        /// </summary>
        public DateTime CR_DateTimeStamp { get; set; }

        /// <summary>
        /// Primary Key
        /// </summary>
        public double Addon_Index { get; set; }

        /// <summary>
        /// The partial PK of a contract item for the Contract Item Master file (PJCIMHDR).
        /// </summary>
        public string Contract { get; set; }

        /// <summary>
        /// The partial PK of a contract item for the Contract Item Master file (PJCIMHDR).
        /// </summary>
        public string Contract_Item { get; set; }

        /// <summary>
        /// The partial PK of a contract item for the Contract Item Master file (PJCIMHDR).
        /// </summary>
        public string Extra { get; set; }

        /// <summary>
        /// The partial PK of a cost code from Cost Code Master (PJCSTHDR).
        /// </summary>
        public string Cost_Code { get; set; }

        /// <summary>
        /// The cost category.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// The sequence number for posting in the Change Request / comparison with other Change Requests.
        /// </summary>
        public double Sequence { get; set; }

        /// <summary>
        /// The change request line item description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The type of add-on.
        /// </summary>
        public short Type { get; set; }

        /// <summary>
        /// The price, if the type is a Flat Amount.
        /// </summary>
        public double Price_Base { get; set; }

        /// <summary>
        /// The percentage of Price_Base of a different Change Request add-on to dervive the current Price_Base. Only applies when the dervied option is selected as the Price_Base.
        /// </summary>
        public double Price_Percent { get; set; }

        /// <summary>
        /// The total unit price.
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// Whether to allocate the price to labor costs.
        /// </summary>
        public bool Labor { get; set; }

        /// <summary>
        /// Whether to allocate the price to material costs.
        /// </summary>
        public bool Material { get; set; }

        /// <summary>
        /// Whether to allocate the price to subcontract costs.
        /// </summary>
        public bool Subcontract { get; set; }

        /// <summary>
        /// Whether to allocate the price to equipment costs.
        /// </summary>
        public bool Equipment { get; set; }

        /// <summary>
        /// Whether to allocate the price to overhead costs.
        /// </summary>
        public bool Overhead { get; set; }

        /// <summary>
        /// Whether to allocate the price to other costs.
        /// </summary>
        public bool Other { get; set; }

        /// <summary>
        /// Whether to accumulate amounts on cost and revenue cost codes.
        /// </summary>
        public bool Cumulate { get; set; }

        /// <summary>
        /// The cost, if the type is a Flat Amount.
        /// </summary>
        public double Cost_Base { get; set; }

        /// <summary>
        /// The percentage of Cost_Base of a different Change Request add-on to dervive the current Cost_Base. Only applies when the derviedfrom option is selected as the Cost_Base.
        /// </summary>
        public double Cost_Percent { get; set; }

        /// <summary>
        /// The calculated total unit cost.
        /// </summary>
        public double Cost { get; set; }

        /// <summary>
        /// Whether to exclude the add-on from the contract.
        /// </summary>
        public bool Exclude_From_Contract { get; set; }

        /// <summary>
        /// Whether Price_Base is a user input field.
        /// </summary>
        public bool User_Base { get; set; }

        /// <summary>
        /// Whether Cost_Base is a user input field.
        /// </summary>
        public bool User_Cost_Base { get; set; }

        /// <summary>
        /// Whether Price is a user input field.
        /// </summary>
        public bool User_Amount { get; set; }

        /// <summary>
        /// Whether Cost is a user input field.
        /// </summary>
        public bool User_Cost_Amount { get; set; }

        /// <summary>
        /// DateTimeStamp for the add-on record.
        /// </summary>
        public DateTime AddOn_DateTimeStamp { get; set; }
    }
}
