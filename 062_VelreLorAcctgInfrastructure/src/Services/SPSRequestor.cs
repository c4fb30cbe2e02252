/*
 * Builds account-query, payment, status and void requests from the stored merchant ID and key, and
 * sends each one through a new Communicator. For queries, payments and voids, it passes the reply
 * through ResponseErrorHandler, so failures surface as exceptions; status lookups return the raw
 * reply without that check. An instance holds only the credentials and a validation flag, and no
 * call requires another to have run first.
 */
using VelreLor.AcctgInfrastructure.Services.Payments;
using VelreLor.AcctgInfrastructure.Services.Void;
using VelreLor.AcctgInfrastructure.Services.AccountQuery;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AcctgInfrastructure.Services.TransactionStatus;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AcctgInfrastructure.Services
{
    //Sage Payments Solution Requestor
    public class SPSRequestor
    {
        #region Properties

        public string MerchantID { get; set; }
        public string MerchantKey { get; set; }        
        /// <summary>
        /// Set by the last successful ValidateMerchantCredentials call; false until then.
        /// </summary>
        private bool IsValidMerchant { get; set; }
        private int CompanyTimeOut { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a requestor for the given merchant credentials.
        /// </summary>
        public SPSRequestor(string merchantID, string merchantKey)
        {
            MerchantID = merchantID;
            MerchantKey = merchantKey;

            IsValidMerchant = false;
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Initial validation of the merchant's license
        /// </summary>
        public void ValidateMerchantCredentials(out List<MerchantServices> merchantServices)
        {
            // Because out arguments are written through, the caller already holds this empty list
            // even if the query or error check then throws.
            merchantServices = new List<MerchantServices>();

            AccountQueryObject aq_obj = new AccountQueryObject();
            aq_obj.MerchantID = MerchantID;
            aq_obj.MerchantKey = MerchantKey;

            Communicator c = new Communicator();
            AccountQueryResponseObject aqr = c.GetAccountQueryResponse(aq_obj);

            ResponseErrorHandler eh = new ResponseErrorHandler();
            bool isValidMerchant;
            // This throws for a failed reply, in which case IsValidMerchant keeps its earlier
            // value.
            eh.ProcessForError(aqr, out isValidMerchant, ref merchantServices);
            IsValidMerchant = isValidMerchant;           
        }

        private bool IsSageExchangeInstalled()
        {
            return true;
        }

        public PaymentResponseReturned GetPaymentResponse(string reference1, decimal amount, IPaymentsObject paymentObject)
        {
            return GetPaymentResponse(reference1, amount, "", paymentObject);
        }


        private PaymentResponseReturned GetPaymentResponse(string reference1,
            decimal amount, string vaultGUID, IPaymentsObject paymentObject)
        {
            Communicator c = new Communicator();

            // Each call gets a new transaction ID and overwrites what the caller set for the ID,
            // credentials, type, reference and amount.
            paymentObject.TransactionID = c.GetTransactionID();
            paymentObject.MerchantID = MerchantID;    
            paymentObject.MerchantKey = MerchantKey;  
            // A fixed type code; the void request uses a different code.
            paymentObject.TransactionType = "11";
            paymentObject.Reference1 = reference1;
            // Uses the invariant culture, so the decimal separator is always a period.
            paymentObject.Amount = amount.ToString(CultureInfo.InvariantCulture);

            PaymentResponseReturned pResponse = c.GetPaymentResponse(paymentObject);

            ResponseErrorHandler eh = new ResponseErrorHandler();
            // Throws on failure, so a reply returned from this method has passed the error checks.
            eh.ProcessForError(pResponse);

            return pResponse;
        }

        public TransactionStatusResponse GetTransactionStatus(string transactionID)
        {
            TransactionStatusObject tso = new TransactionStatusObject();

            tso.MerchantID = MerchantID;   
            tso.MerchantKey = MerchantKey; 
            tso.TransactionID = transactionID;

            Communicator c = new Communicator();
            // No error check here, so callers get the status reply as returned, and Communicator
            // exceptions pass straight through.
            return c.GetTransactionStatusResponse(tso);
        }

        public VoidResponseObject GetTransactionVoidResponse(string transactionID, string vanReference)
        {
            VoidObject vo = new VoidObject();
            vo.MerchantID = MerchantID;
            vo.MerchantKey = MerchantKey;
            vo.TransactionID = transactionID;
            vo.VANReference = vanReference;
            vo.TransactionType = "04";

            Communicator c = new Communicator();
            VoidResponseObject vr = c.GetVoidResponse(vo);

            ResponseErrorHandler eh = new ResponseErrorHandler();
            eh.ProcessForError(vr);

            return  vr;
        }

        #endregion

        #region Variables, Enums & Structs

        /// <summary>
        /// Unknown is never added by the shown code; service lists hold only CreditCard and
        /// VirtualCheck.
        /// </summary>
        public enum MerchantServices
        {
            Unknown,
            CreditCard,
            VirtualCheck
        }
        #endregion
    }
}
