/*
 * Exposes the payment operations behind ISPSService. Each call checks the credentials, creates a
 * new SPSRequestor and SPSResponseHandler, and delegates to them. For sales and voids, it packs
 * the handler's flag, reply and friendly message into an SPSStatus; nothing is kept between calls.
 * A static helper maps payment type codes to display names.
 */
using System;
using VelreLor.AcctgInfrastructure.Services;
using VelreLor.AcctgInfrastructure.Services.Payments;
using VelreLor.AcctgInfrastructure.Interfaces;

namespace VelreLor.AcctgInfrastructure.Services
{
    public class SPSService : Interfaces.Service_Interfaces.ISPSService
    {

        #region Functions

        /// <summary>
        /// The credentials are read from paymentObject, and SPSRequestor writes them back onto it
        /// before sending.
        /// </summary>
        public Interfaces.Service_Interfaces.ISPSStatus ProcessSaleRequest(decimal amount, string reference1, Interfaces.Service_Interfaces.IPaymentsObject paymentObject, IMessagePresentation messagePresentation)
        {
            _CheckMerchantAccountNotEmptyOrNull(paymentObject.MerchantID, paymentObject.MerchantKey);

            SPSStatus r = new SPSStatus();
            SPSRequestor spsReceiptsManager = new SPSRequestor(paymentObject.MerchantID, paymentObject.MerchantKey);

            SPSResponseHandler spsResponseHandler = new SPSResponseHandler();

            Interfaces.Service_Interfaces.IPaymentResponseReturned sPSResponse = null;

            // First and last names are passed empty. The handler always assigns a non-null out
            // reply, so reading FriendlyMessage below is safe from null.
            r.Status = spsResponseHandler.IsAcceptedPayment(spsReceiptsManager, reference1, amount, "", "", paymentObject, out sPSResponse, messagePresentation);
            r.SPSPaymentResponse = sPSResponse;
            // On failure this holds the handler's text; on success it holds whatever
            // FriendlyMessage the reply carries.
            r.Message = sPSResponse.FriendlyMessage;

            return r;
        }

        public bool IsSettledTransaction(string merchantID, string merchantKey, string transactionID, IMessagePresentation messagePresentation)
        {
            _CheckMerchantAccountNotEmptyOrNull(merchantID, merchantKey);

            SPSRequestor spsReceiptsManager = new SPSRequestor(merchantID, merchantKey);
            SPSResponseHandler spsResponseHandler = new SPSResponseHandler();

            return (spsResponseHandler.IsSettledTransaction(spsReceiptsManager, transactionID, messagePresentation));
        }

        public bool IsVoidedTransaction(string merchantID, string merchantKey, string transactionID, IMessagePresentation messagePresentation)
        {
            _CheckMerchantAccountNotEmptyOrNull(merchantID, merchantKey);

            SPSRequestor spsReceiptsManager = new SPSRequestor(merchantID, merchantKey);
            SPSResponseHandler spsResponseHandler = new SPSResponseHandler();

            return (spsResponseHandler.IsVoidedTransaction(spsReceiptsManager, transactionID, messagePresentation));
        }

        public bool IsValidMerchant(string merchantID, string merchantKey, out string message, IMessagePresentation messagePresentation)
        {
            _CheckMerchantAccountNotEmptyOrNull(merchantID, merchantKey);

            SPSRequestor spsReceiptsManager = new SPSRequestor(merchantID, merchantKey);
            SPSResponseHandler spsResponseHandler = new SPSResponseHandler();

            // True only when the account query succeeds and lists at least one service; message
            // carries the handler's text either way.
            return spsResponseHandler.IsValidMerchant(spsReceiptsManager, out message, messagePresentation);
        }

        public Interfaces.Service_Interfaces.ISPSStatus VoidTransaction(string merchantID, string merchantKey, string transactionID, string vanReference, IMessagePresentation messagePresentation)
        {
            _CheckMerchantAccountNotEmptyOrNull(merchantID, merchantKey);

            SPSStatus r = new SPSStatus();
            SPSRequestor spsReceiptsManager = new SPSRequestor(merchantID, merchantKey);

            SPSResponseHandler spsResponseHandler = new SPSResponseHandler();

            VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces.IVoidResponseObject sPSResponse = null;

            // The status is true only when the void reply's indicator is A.
            r.Status = spsResponseHandler.VoidTransaction(spsReceiptsManager, transactionID, vanReference, out sPSResponse, messagePresentation);
            r.SPSVoidResponse = sPSResponse;
            r.Message = sPSResponse.FriendlyMessage;

            return r;
        }

        /// <summary>
        /// Throws NullReferenceException rather than an argument exception, so callers catching by
        /// type must expect that.
        /// </summary>
        private void _CheckMerchantAccountNotEmptyOrNull(string merchantID, string merchantKey)
        {
            if (string.IsNullOrEmpty(merchantID) || string.IsNullOrEmpty(merchantID))
            {
                throw new NullReferenceException("Merchant account info invalid.");
            }
        }
        #endregion

        #region Utility Functions

        /// <summary>
        /// Codes are compared as exact strings: digits map to card brands, letters match either
        /// case, and anything else, including null, gives "Not defined".
        /// </summary>
        public static string GetDescriptionForPaymentTypeID(string pmtTypeID)
        {
            string sDescription = "";

            switch (pmtTypeID)
            {
                case "3":
                    sDescription = "American Express";
                    break;
                case "4":
                    sDescription = "Visa";
                    break;
                case "5":
                    sDescription = "MasterCard";
                    break;
                case "6":
                    sDescription = "Discover";
                    break;
                case "7":
                    sDescription = "JCB";
                    break;
                case "D":
                case "d":
                    sDescription = "Debit Card";
                    break;
                case "O":
                case "o":
                    sDescription = "Other";
                    break;
                case "C":
                case "c":
                    sDescription = "ACH";
                    break;
                default:
                    sDescription = "Not defined";
                    break;
            }

            return sDescription;
        }

        #endregion
    }
}
