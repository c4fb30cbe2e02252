using VelreLor.AccountingCore.Entities;
using VelreLor.DppApi.DTO.MetaData;
using System;

namespace VelreLor.DppApi.DTO.ChangeRequests
{
    /// <summary>
    /// PJ dPP Change Request Add On Data Transfer Object.
    /// </summary>
    public class PJDChangeRequestAddOnResponseDTO
    {
        /// <summary>
        /// Gets or sets the Index.
        /// </summary>
        public long? Index { get; set; }

        /// <summary>
        /// Gets or sets the Sequence.
        /// </summary>
        public long Sequence { get; set; } = 0;

        /// <summary>
        /// Gets or sets the Contract.
        /// </summary>
        public string Contract { get; set; }

        /// <summary>
        /// Gets or sets the Contract Item.
        /// </summary>
        public string ContractItem { get; set; }

        /// <summary>
        /// Gets or sets the Extra.
        /// </summary>
        public string Extra { get; set; }

        /// <summary>
        /// Gets or sets the CostCode.
        /// </summary>
        public string CostCode { get; set; }

        /// <summary>
        /// Gets or sets the Category.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the Type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the PriceBase.
        /// </summary>
        public double? PriceBase { get; set; }

        /// <summary>
        /// Gets or sets the PricePercent.
        /// </summary>
        public double? PricePercent { get; set; }

        /// <summary>
        /// Gets or sets the Price.
        /// </summary>
        public double? Price { get; set; }

        /// <summary>
        /// Gets or sets the Labor.
        /// </summary>
        public bool? Labor { get; set; }

        /// <summary>
        /// Gets or sets the Material.
        /// </summary>
        public bool? Material { get; set; }

        /// <summary>
        /// Gets or sets the Subcontract.
        /// </summary>
        public bool? Subcontract { get; set; }

        /// <summary>
        /// Gets or sets the Equipment.
        /// </summary>
        public bool? Equipment { get; set; }

        /// <summary>
        /// Gets or sets the Overhead.
        /// </summary>
        public bool? Overhead { get; set; }

        /// <summary>
        /// Gets or sets the Other.
        /// </summary>
        public bool? Other { get; set; }

        /// <summary>
        /// Gets or sets the Cumulate.
        /// </summary>
        public bool? Cumulate { get; set; }

        /// <summary>
        /// Gets or sets the CostBase.
        /// </summary>
        public double? CostBase { get; set; }

        /// <summary>
        /// Gets or sets the CostPercent.
        /// </summary>
        public double? CostPercent { get; set; }

        /// <summary>
        /// Gets or sets the Cost.
        /// </summary>
        public double? Cost { get; set; }

        /// <summary>
        /// Gets or sets the ExcludeFromContract.
        /// </summary>
        public bool? ExcludeFromContract { get; set; }

        /// <summary>
        /// Gets or sets the UserBase.
        /// </summary>
        public bool? UserBase { get; set; }

        /// <summary>
        /// Gets or sets the UserCostBase.
        /// </summary>
        public bool? UserCostBase { get; set; }

        /// <summary>
        /// Gets or sets the UserAmount.
        /// </summary>
        public bool? UserAmount { get; set; }

        /// <summary>
        /// Gets or sets the UserCostAmount.
        /// </summary>
        public bool? UserCostAmount { get; set; }

        /// <summary>
        /// Gets or sets the DateTimeStamp.
        /// </summary>
        public DateTime? DateTimeStamp { get; set; }
    }
}
