/*
 * Carries the merchant ID, merchant key and transaction ID into
 * TransactionStatusQueryHelper.PopulateData; each starts as an empty string.
 */
using System;

namespace VelreLor.AcctgInfrastructure.Services.TransactionStatus
{
    public class TransactionStatusObject
    {
        public string MerchantID = String.Empty;
        public string MerchantKey = String.Empty;
        public string TransactionID = String.Empty;
    }
}
