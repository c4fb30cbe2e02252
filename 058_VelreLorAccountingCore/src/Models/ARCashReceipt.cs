/*
 * Holds the invoices a cash receipt is applied to, in a list that starts empty.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Models
{
    public class ARCashReceipt
    {
        public IList<ARInvoice> Invoices = new List<ARInvoice>();

        public ARValidationStatus Validate()
        {
            return null;
        }
    }
}
