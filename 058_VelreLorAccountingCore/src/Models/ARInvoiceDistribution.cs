/*
 * Wraps one ARDistribution, required to be non-null, with the amount applied to it. The
 * distribution is fixed at construction, while AppliedAmount stays settable.
 */
using System;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Models
{
    public class ARInvoiceDistribution
    {
        private ARDistribution arDistribution;

        public ARInvoiceDistribution(ARDistribution distribution)
        {
            if (distribution == null)
            {
                throw new ArgumentNullException("distribution");
            }

            arDistribution = distribution;
        }

        public ARDistribution ARDistribution
        {
            get
            {
                return arDistribution;
            }
        }

        /// <summary>
        /// Starts at 0 until a caller sets it.
        /// </summary>
        public double AppliedAmount
        {
            get;
            set;
        }

        public ARValidationStatus Validate()
        {
            return null;
        }
    }
}
