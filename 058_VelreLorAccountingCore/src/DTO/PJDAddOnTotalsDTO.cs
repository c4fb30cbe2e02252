/*
 * Adds up price and cost totals and reads them back rounded to a number of decimals fixed at
 * construction. Callers add to the totals with IncrementPrice and IncrementCost and set both back
 * to zero with Reset; the raw totals keep full double precision and are rounded only when read.
 */
using System;

namespace VelreLor.AccountingCore.DTO
{
    public class PJDAddOnTotalsDTO
    {
        private readonly int _decimals;

        public PJDAddOnTotalsDTO(int decimals)
        {
            _decimals = decimals;
            Price = 0;
            Cost = 0;
        }

        public PJDAddOnTotalsDTO(int decimals, double price, double cost)
        {
            _decimals = decimals;
            Price = price;
            Cost = cost;
        }

        public double Price { get; set; }
        public double Cost { get; set; }
        /// <summary>
        /// With two decimals, a Price of 12.3456 reads back as 12.35, while Price itself still
        /// holds 12.3456.
        /// </summary>
        public double RoundedPrice => Math.Round(Price, _decimals);
        public double RoundedCost => Math.Round(Cost, _decimals);

        public void Reset()
        {
            Price = 0;
            Cost = 0;
        }

        public void IncrementPrice(double value)
        {
            Price += value;
        }

        public void IncrementCost(double value)
        {
            Cost += value;
        }

    }
}
