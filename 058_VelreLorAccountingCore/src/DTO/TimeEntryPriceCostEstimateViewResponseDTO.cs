using VelreLor.AccountingCore.DTO.Enum;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// PRICE_COST_ESTIMATE column data.
    /// </summary>
    public class PriceCostEstimateColumnData
    {
        /// <summary>
        /// Column sequence in Price Cost Estimate grid.
        /// </summary>
        public double ColumnSequence { get; set; }

        /// <summary>
        /// Column name in Price Cost Estimate grid.
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// Flag indicates if column is visible in Price Cost Estimate grid.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Sorting value of selected column.
        /// </summary>
        public double Sort { get; set; }
    }

    /// <summary>
    /// PriceCostEstimateViewDTO that will be used by PriceCostEstimateView.
    /// </summary>
    public class PriceCostEstimateViewDTO
    {
        /// <summary>
        /// PRICE_COST_VIEW_INDEX.
        /// </summary>
        public double ViewIndex { get; set; }

        /// <summary>
        /// Name for selected view.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The method for which the view has been created. Possible value depend on the price method.
        /// </summary>
        public string ViewMethod { get; set; }

        /// <summary>
        /// The type of view this is.
        /// </summary>
        public PriceCostEstimateViewType ViewType { get; set; }

        /// <summary>
        /// Column View freeze.
        /// </summary>
        public double FreezeColumn { get; set; }

        /// <summary>
        /// Column data.
        /// </summary>
        public List<PriceCostEstimateColumnData> ColumnData { get; set; }
    }
}
