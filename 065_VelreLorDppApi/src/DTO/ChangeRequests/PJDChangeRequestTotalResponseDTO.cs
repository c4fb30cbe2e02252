/*
 * Holds a change request's totals as public nullable fields: cost and price per category,
 * subtotals, add-on cost and price, overall TotalCost and TotalPrice, and a timestamp.
 */
using System;

namespace VelreLor.DppApi.DTO.ChangeRequests
{
    public class PJDChangeRequestTotalResponseDTO
    {
        public double? TotalCost;
        public double? TotalPrice;
        public double? TotalLaborCost;
        public double? TotalMaterialCost;
        public double? TotalSubcontractCost;
        public double? TotalEquipmentCost;
        public double? TotalOverheadCost;
        public double? TotalOtherCost;
        /// <summary>
        /// SubtotalCost and SubtotalPrice sit beside TotalCost and TotalPrice as separate fields.
        /// </summary>
        public double? SubtotalCost;
        public double? TotalLaborPrice;
        public double? TotalMaterialPrice;
        public double? TotalSubcontractPrice;
        public double? TotalEquipmentPrice;
        public double? TotalOverheadPrice;
        public double? TotalOtherPrice;
        public double? SubtotalPrice;
        public double? TotalAddonCost;
        public double? TotalAddonPrice;
        public DateTime? DateTimeStamp;
    }
}
