/*
 * Flat status result with every string preset to empty and every int to zero, so an unfilled field
 * reads as empty text or 0 rather than null.
 */
using System;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AcctgInfrastructure.Services.TransactionStatus
{
    /// <summary>
    /// Response object to be returned
    /// </summary>
    public class TransactionStatusResponse 
    {

        public Boolean UnexpectedError;
        public int StatusCode;
        public String StatusDescription = String.Empty;
        public String ResponseIndicator = String.Empty;
        public String ResponseCode = String.Empty;
        public String ResponseMessage = String.Empty;
        /// <summary>
        /// TransactionType and SettlementType are ints, unlike the string XML elements of the same
        /// names.
        /// </summary>
        public int TransactionType = 0;
        public int SettlementType = 0;
        public String SettlementDate = String.Empty;
        public String SettlementBatchReference = String.Empty;
        public String PaymentTypeID= String.Empty;
    }
}
