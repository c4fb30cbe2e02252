using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingServices.Interfaces.Services.PJ;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Works out the change request totals: each regular line adds its cost and price to the category buckets
    /// (per component on a detailed request, by its category's or cost code's accumulate-as on a summary one),
    /// subtotal lines take the sum of the lines since the last subtotal, and add-ons are applied in sequence.
    /// </summary>
    public class PJDCRCalculator : IPJDCRCalculator
    {
        private const int Decimals = 2;

        public PJDAddOnTotalsDTO CalculateAndPrefillAddOnTotals(IList<PJDAddOn> addOnPrefillList)
        {
            // A new change request has no lines, so percentage add-ons work from empty buckets.
            var totals = new PJDAddOnTotalsDTO(Decimals);
            ApplyAddOns(addOnPrefillList ?? new List<PJDAddOn>(), new double[6], new double[6], 0, 0, totals);
            return totals;
        }

        public void CalculateTotalsOnLineItems(IEnumerable<PJChangeRequestDetail> pricingLineItemList,
            IEnumerable<PJDAddOn> addOnLineItemList,
            short pricingMethod,
            bool categoryUsage,
            IEnumerable<JCStandardCategoryThin> categoryList,
            IEnumerable<JCMCostCodeForExistenceCheck> costCodeList,
            PJChangeRequestTotal totalEntity)
        {
            var cost = new double[6];
            var price = new double[6];
            double subtotalCost = 0, subtotalPrice = 0, runCost = 0, runPrice = 0;
            var detailed = pricingMethod == (short)PricingMethodType.Detailed;

            foreach (var line in (pricingLineItemList ?? Enumerable.Empty<PJChangeRequestDetail>()).OrderBy(l => l.Sequence))
            {
                if (line.Type == (short)ChangeRequestItemType.SubTotal)
                {
                    if (detailed) { line.Total_Cost = runCost; line.Total_Price = runPrice; }
                    else { line.Cost = runCost; line.Price = runPrice; }
                    runCost = runPrice = 0;
                    continue;
                }

                double lineCost, linePrice;
                if (detailed)
                {
                    var lineCosts = new[] { line.Labor_Cost, line.Material_Cost, line.Subcontract_Cost, line.Equipment_Cost, line.Overhead_Cost, line.Other_Cost };
                    var linePrices = new[] { line.Labor_Price, line.Material_Price, line.Subcontract_Price, line.Equipment_Price, line.Overhead_Price, line.Other_Price };
                    for (var i = 0; i < 6; i++)
                    {
                        cost[i] += lineCosts[i];
                        price[i] += linePrices[i];
                    }
                    line.Total_Cost = lineCost = lineCosts.Sum();
                    line.Total_Price = linePrice = linePrices.Sum();
                }
                else
                {
                    lineCost = line.Cost;
                    linePrice = line.Price;
                    var bucket = AccumulateAs(line, categoryUsage, categoryList, costCodeList) - 1;
                    if (bucket >= 0 && bucket < 6)
                    {
                        cost[bucket] += lineCost;
                        price[bucket] += linePrice;
                    }
                }
                subtotalCost += lineCost;
                subtotalPrice += linePrice;
                runCost += lineCost;
                runPrice += linePrice;
            }

            var addOnTotals = new PJDAddOnTotalsDTO(Decimals);
            ApplyAddOns(addOnLineItemList ?? Enumerable.Empty<PJDAddOn>(), cost, price, subtotalCost, subtotalPrice, addOnTotals);

            if (totalEntity == null) return;
            totalEntity.Total_Labor_Cost = cost[0];
            totalEntity.Total_Material_Cost = cost[1];
            totalEntity.Total_Subcontract_Cost = cost[2];
            totalEntity.Total_Equipment_Cost = cost[3];
            totalEntity.Total_Overhead_Cost = cost[4];
            totalEntity.Total_Other_Cost = cost[5];
            totalEntity.Total_Labor_Price = price[0];
            totalEntity.Total_Material_Price = price[1];
            totalEntity.Total_Subcontract_Price = price[2];
            totalEntity.Total_Equipment_Price = price[3];
            totalEntity.Total_Overhead_Price = price[4];
            totalEntity.Total_Other_Price = price[5];
            totalEntity.Subtotal_Cost = subtotalCost;
            totalEntity.Subtotal_Price = subtotalPrice;
            totalEntity.Total_Addon_Cost = addOnTotals.RoundedCost;
            totalEntity.Total_Addon_Price = addOnTotals.RoundedPrice;
            totalEntity.Total_Cost = System.Math.Round(subtotalCost + addOnTotals.Cost, Decimals);
            totalEntity.Total_Price = System.Math.Round(subtotalPrice + addOnTotals.Price, Decimals);
        }

        public double CalculatePriceOrCost(double unitPriceOrCost, double itemQuantity, double totalQuantity)
        {
            // A line without a quantity carries no amount.
            return totalQuantity == 0 ? 0 : unitPriceOrCost * itemQuantity;
        }

        /// <summary>
        /// The accumulate-as (1 labor .. 6 other) of a summary line: its standard category's where the company uses
        /// standard categories, else its job cost code's.
        /// </summary>
        private static int AccumulateAs(PJChangeRequestDetail line, bool categoryUsage,
            IEnumerable<JCStandardCategoryThin> categoryList, IEnumerable<JCMCostCodeForExistenceCheck> costCodeList)
        {
            if (categoryUsage)
            {
                return categoryList?.FirstOrDefault(c => c.Category == line.Category)?.Accumulate_As ?? 0;
            }
            return costCodeList?.FirstOrDefault(c => c.Cost_Code == line.Cost_Code && (string.IsNullOrEmpty(c.Extra) || c.Extra == line.Extra))?.Accumulate_As
                ?? (short)JCM_Accumulate_As.Other;
        }

        /// <summary>
        /// Applies the add-ons in sequence: a percentage add-on takes the percent of its base (the flagged buckets,
        /// plus the add-ons before it when it cumulates) unless the user typed the base or amount; a cost add-on keeps
        /// its amounts; a subtotal add-on shows the line subtotal plus the add-ons so far and adds nothing.
        /// </summary>
        private static void ApplyAddOns(IEnumerable<PJDAddOn> addOns, double[] cost, double[] price, double subtotalCost, double subtotalPrice, PJDAddOnTotalsDTO totals)
        {
            foreach (var addOn in addOns.OrderBy(a => a.Sequence))
            {
                if (addOn.Type == (short)ChangeRequestAddOnType.SubTotal)
                {
                    addOn.Price = subtotalPrice + totals.Price;
                    addOn.Cost = subtotalCost + totals.Cost;
                    continue;
                }
                if (addOn.Type == (short)ChangeRequestAddOnType.Percentage)
                {
                    var flags = new[] { addOn.Labor, addOn.Material, addOn.Subcontract, addOn.Equipment, addOn.Overhead, addOn.Other };
                    if (!addOn.User_Base)
                    {
                        addOn.Price_Base = Enumerable.Range(0, 6).Where(i => flags[i]).Sum(i => price[i]) + (addOn.Cumulate ? totals.Price : 0);
                    }
                    if (!addOn.User_Cost_Base)
                    {
                        addOn.Cost_Base = Enumerable.Range(0, 6).Where(i => flags[i]).Sum(i => cost[i]) + (addOn.Cumulate ? totals.Cost : 0);
                    }
                    if (!addOn.User_Amount)
                    {
                        addOn.Price = System.Math.Round(addOn.Price_Base * addOn.Price_Percent / 100, Decimals);
                    }
                    if (!addOn.User_Cost_Amount)
                    {
                        addOn.Cost = System.Math.Round(addOn.Cost_Base * addOn.Cost_Percent / 100, Decimals);
                    }
                }
                totals.IncrementPrice(addOn.Price);
                totals.IncrementCost(addOn.Cost);
            }
        }
    }
}
