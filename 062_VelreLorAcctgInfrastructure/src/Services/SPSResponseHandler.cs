/*
 * Wraps SPSRequestor calls and turns their exceptions into a success flag plus a message for the
 * user. Payment and void first re-validate the merchant, which means a separate account query
 * before the real request, and they put any failure text into the reply's FriendlyMessage.
 * Cancellation and timeout are swallowed, so the caller gets false with an empty or unchanged
 * message. The settled and voided checks catch nothing, so their errors reach the caller.
 */
using VelreLor.AcctgInfrastructure.Services.Payments;
using VelreLor.AcctgInfrastructure.Services.Void;
using VelreLor.AcctgInfrastructure.Services.TransactionStatus;
using System;
using System.Collections.Generic;
using VelreLor.AcctgInfrastructure.Interfaces;

namespace VelreLor.AcctgInfrastructure.Services
{
    public class SPSResponseHandler
    {
        private const string SageExchangeNotInstalledMessage = "Sage Exchange Desktop has not been installed.";
        private const string UnexpectedErrorMessage = "Sage Payments returned an un-expected error.";

        /// <summary>
        /// Discards the service list; the local list is replaced anyway by the callee's out
        /// assignment.
        /// </summary>
        public bool IsValidMerchant(SPSRequestor spsReceiptsManager, out string message, IMessagePresentation messagePresentation)
        {
            List<SPSRequestor.MerchantServices> merchantServices = new List<SPSRequestor.MerchantServices>();
            return IsValidMerchant(spsReceiptsManager, out message, out merchantServices, messagePresentation);

        }

        public bool IsValidMerchant(SPSRequestor spsReceiptsManager, out string message, out List<SPSRequestor.MerchantServices> merchantServices, IMessagePresentation messagePresentation)
        {
            // These defaults keep the result false and the message empty unless a branch below
            // changes them.
            message = string.Empty;
            bool isValidMerchant = false;
            merchantServices = new List<SPSRequestor.MerchantServices>();

            try
            {
                spsReceiptsManager.ValidateMerchantCredentials(out merchantServices);

                // Failed replies already threw, so this mainly catches an active account with
                // neither service, which the error handler lets through.
                if (!(merchantServices.Contains(SPSRequestor.MerchantServices.CreditCard) || merchantServices.Contains(SPSRequestor.MerchantServices.VirtualCheck)))
                {
                    message = "The merchant credentials you entered are not valid. Contact Sage Payment Solutions to obtain credentials for credit card or virtual check processing.";
                    isValidMerchant = false;
                }
                else
                {
                    message = "The merchant credentials are valid.";
                    isValidMerchant = true;
                }
            }
            catch (InvalidMerchantIdOrKeyException)
            {
                message = "The merchant credentials are not valid. Confirm that you have entered your Merchant ID and Key correctly, and then try again.";
            }
            catch (UserCancelledException)
            {
            }
            catch (SPSTimeoutException)
            {
            }
            catch (CouldNotConnectException ex)
            {
                // Connection, communication and not-started failures pass their own exception text
                // to the user unchanged.
                message = ex.Message;
            }
            catch (UnexpectedResponseErrorException)
            {
                message = "Attempting to validate the merchant credentials resulted in an error.";
            }
            catch (SPSCommunicationException ex)
            {
                message = ex.Message;
            }
            catch (SageExchangeNotStartedException ex)
            {
                message = ex.Message;
            }
            catch (Exception ex)
            {
                // Any other exception, including ones from Communicator, gets the generic prefixed
                // text.
                message = GetStandardExceptionMessage(ex);
            }

            return isValidMerchant;
        }

        public bool IsAcceptedPayment(SPSRequestor spsRequestor, string reference1, decimal amount, string firstName, string lastName,
            Interfaces.Service_Interfaces.IPaymentsObject paymentObject, out Interfaces.Service_Interfaces.IPaymentResponseReturned acceptedTransactionResponse, IMessagePresentation messagePresentation)
        {
            // Delegates with no vault storage and an empty vault identifier.
            return IsAcceptedPayment(spsRequestor, reference1, amount, false, "", firstName, lastName, paymentObject, out acceptedTransactionResponse, messagePresentation);
        }

        public bool IsAcceptedPayment(SPSRequestor spsRequestor, string refernce1, decimal amount,
            bool includeVaultStorage, string vaultGUID, string firstName, string lastName,
            Interfaces.Service_Interfaces.IPaymentsObject paymentObject, out Interfaces.Service_Interfaces.IPaymentResponseReturned acceptedTransactionResponse, IMessagePresentation messagePresentation)
        {
            bool wasAccepted = false;
            // Created up front so the out value is never null, even when validation fails or an
            // exception is caught before a reply arrives.
            acceptedTransactionResponse = new PaymentResponseReturned();

            string spsMessage = "";

            // Every payment runs an account query first; if that fails, this returns false with
            // the validation message and sends no payment.
            if (!IsValidMerchant(spsRequestor, out spsMessage, messagePresentation))
            {
                acceptedTransactionResponse.FriendlyMessage = spsMessage;
                return false;
            }

            try
            {
                // The placeholder is replaced only when the call returns; on an exception,
                // FriendlyMessage is set on the placeholder instead.
                acceptedTransactionResponse = spsRequestor.GetPaymentResponse(refernce1, amount, paymentObject);

                // Example: status 12 isn't listed in the error handler, so it returns normally,
                // but it yields false here with no message.
                wasAccepted = (acceptedTransactionResponse.StatusCode == 0 ? true : false);
            }
            catch (UserCancelledException)
            {
                // Don't do anything since the user intentionally cancelled it
            }
            catch (SPSTimeoutException)
            {
            }
            catch (CouldNotConnectException ex)
            {
                acceptedTransactionResponse.FriendlyMessage = ex.Message;
            }
            catch (PaymentDeclinedException ex)
            {
                acceptedTransactionResponse.FriendlyMessage = ex.Message;
            }
            catch (PaymentErrorException ex)
            {
                acceptedTransactionResponse.FriendlyMessage = ex.Message;
            }
            catch (SPSCommunicationException ex)
            {
                acceptedTransactionResponse.FriendlyMessage = ex.Message;
            }
            catch (SageExchangeNotStartedException ex)
            {
                acceptedTransactionResponse.FriendlyMessage = ex.Message;
            }
            catch (UnexpectedResponseErrorException)
            {
                // This exception has no text of its own, so the class constant supplies it.
                acceptedTransactionResponse.FriendlyMessage = UnexpectedErrorMessage;
            }
            catch (Exception ex)
            {
                acceptedTransactionResponse.FriendlyMessage = GetStandardExceptionMessage(ex);
            }

            return wasAccepted;
        }

        public bool IsSettledTransaction(SPSRequestor spsRequestor, string transactionID, IMessagePresentation messagePresentation)
        {
            TransactionStatusResponse transactionStatusResponse = spsRequestor.GetTransactionStatus(transactionID);

            // Only Settled gives true; any other settlement state gives false.
            if (transactionStatusResponse.SettlementType != TransactionStatusType.Settled)
                return false;

            return true;
        }

        public bool IsVoidedTransaction(SPSRequestor spsRequestor, string transactionID, IMessagePresentation messagePresentation)
        {
            TransactionStatusResponse transactionStatusResponse = spsRequestor.GetTransactionStatus(transactionID);

            // Compares TransactionType, not SettlementType, against Voided.
            if (transactionStatusResponse.TransactionType != TransactionStatusType.Voided)
                return false;

            return true;
        }

        public bool VoidTransaction(SPSRequestor spsRequestor, string transactionID, string vanReference, out Interfaces.Service_Interfaces.IVoidResponseObject response, IMessagePresentation messagePresentation)
        {
            bool wasAccepted = false;
            // A placeholder that lets failure paths set FriendlyMessage before any reply exists.
            response = new VoidResponseObject();

            string spsMessage = "";

            if (!IsValidMerchant(spsRequestor, out spsMessage, messagePresentation))
            {
                response.FriendlyMessage = spsMessage;
                return false;
            }

            try
            {
                // If the returned object doesn't implement the interface, the cast throws
                // InvalidCastException, which the general handler reports with the generic text.
                response = (Interfaces.Service_Interfaces.IVoidResponseObject)spsRequestor.GetTransactionVoidResponse(transactionID, vanReference);

                // Only indicator A counts as accepted; a reply that passes the error checks with
                // any other indicator still returns false.
                if (response.ResponseIndicator == "A")
                    wasAccepted = true;
            }
            catch (UserCancelledException)
            {
                // Don't do anything since the user intentionally cancelled it
            }
            catch (SPSTimeoutException)
            {
            }
            catch (CouldNotConnectException ex)
            {
                response.FriendlyMessage = ex.Message;
            }
            catch (PaymentDeclinedException ex)
            {
                response.FriendlyMessage = ex.Message;
            }
            catch (PaymentErrorException ex)
            {
                response.FriendlyMessage = ex.Message;
            }
            catch (SPSCommunicationException ex)
            {
                response.FriendlyMessage = ex.Message;
            }
            catch (UnexpectedResponseErrorException)
            {
                response.FriendlyMessage = UnexpectedErrorMessage;
            }
            catch (SageExchangeNotStartedException ex)
            {
                response.FriendlyMessage = ex.Message;
            }
            catch (Exception ex)
            {
                response.FriendlyMessage = GetStandardExceptionMessage(ex);
            }

            return wasAccepted;
        }

        private string GetStandardExceptionMessage(Exception ex)
        {
            // Example: a message "Timed out" with no inner exception gives this prefix followed by
            // "Timed out.".
            string description = "Sage Exchange returned an unexpected error. ";

            // When an inner exception exists, its message is used instead of the outer one.
            if (ex.InnerException != null)
            {
                description += ex.InnerException.Message;
            }
            else
            {
                description += ex.Message;
            }

            // A period is added only when missing, so a message that already ends in one isn't
            // doubled.
            if (!description.EndsWith("."))
            {
                description += ".";
            }

            return description;
        }
    }
}
