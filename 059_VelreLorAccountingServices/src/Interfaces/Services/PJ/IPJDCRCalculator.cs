/*
 * Declares change request pricing math: prefilling add-on totals, filling totals across line items
 * and add-ons, and pricing one item from unit price or cost and quantities.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ
{
    public interface IPJDCRCalculator 
    {
        PJDAddOnTotalsDTO CalculateAndPrefillAddOnTotals(IList<PJDAddOn> addOnPrefillList);

        /// <summary>
        /// Returns void, so results can only come back through the objects passed in, such as
        /// totalEntity.
        /// </summary>
        void CalculateTotalsOnLineItems(IEnumerable<PJChangeRequestDetail> pricingLineItemList, 
            IEnumerable<PJDAddOn> addOnLineItemList, 
            short pricingMethod,
            bool categoryUsage,
            IEnumerable<JCStandardCategoryThin> categoryList,
            IEnumerable<JCMCostCodeForExistenceCheck> costCodeList,
            PJChangeRequestTotal totalEntity);

        double CalculatePriceOrCost(double unitPriceOrCost, double itemQuantity, double totalQuantity);
    }
}
