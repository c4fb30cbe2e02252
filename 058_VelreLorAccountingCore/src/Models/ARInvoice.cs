/*
 * Pairs one ARStatus record with its list of invoice distributions and the amount applied to the
 * invoice. The constructor rejects a null record or a null list, so both are set from the start.
 * Invoice can be replaced later, while the distribution list stays fixed for the object's life.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Models
{
    public class ARInvoice
    {
        private ARStatus invoice;
        private IList<ARInvoiceDistribution> distributions;

        public ARInvoice(ARStatus invoice, IList<ARInvoiceDistribution> distributions)
        {
            if (invoice == null)
            {
                throw new ArgumentNullException("invoice");
            }

            if (distributions == null)
            {
                throw new ArgumentNullException("distributions");
            }

            this.invoice = invoice;
            // The list is kept by reference, so the caller and Distributions share one list
            // object.
            this.distributions = distributions;
        }

        public ARStatus Invoice
        {
            get
            {
                return invoice;
            }
            set
            {
                if (value != invoice)
                {
                    invoice = value;
                }
            }
        }

        public double AppliedAmount
        {
            get;
            set;
        }

        /// <summary>
        /// There is no setter, but entries can still be added or removed through the returned list.
        /// </summary>
        public IList<ARInvoiceDistribution> Distributions
        {
            get
            {
                return this.distributions;
            }
        }

        public ARValidationStatus Validate()
        {
            return null;
        }
    }
}
