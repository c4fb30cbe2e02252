using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingCore.Interfaces.DTO;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// PriceCostEstimateListDTO that will be used when calling the ListPriceCostEstimate endpoint of PJDCRPricing.
    /// </summary>
    public class PJCRPriceCostEstimateListDTO : IListSortable
    {
        /// <summary>
        /// Constructor to set default SortField to Sequence.
        /// </summary>
        public PJCRPriceCostEstimateListDTO()
        {
            // Default sort column; a caller that sets SortField to null or empty overrides it.
            SortField = "Sequence";
        }

        /// <summary>
        /// Foreign key to PJDCRHeader.
        /// </summary>
        public double ChangeRequestIndex { get; set; }

        /// <summary>
        /// IListSortable.SortDirection implementation.
        /// </summary>
        public SortDirection SortDirection { get; set; }

        /// <summary>
        /// IListSortable.SortField implementation.
        /// </summary>
        public string SortField { get; set; }
    }
}
