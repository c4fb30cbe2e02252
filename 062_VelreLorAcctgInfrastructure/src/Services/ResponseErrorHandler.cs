/*
 * Turns a service reply into an exception when it signals failure, and otherwise returns quietly.
 * Each typed overload copies its reply into a GenericResponse tagged with its kind and passes it
 * to the GenericResponse overload. That overload switches on StatusCode, then checks the error
 * flag, account activity and response indicator. The account-query overload also fills the
 * caller's service list, but only after the error check passes, so a thrown exception leaves the
 * list untouched.
 */
using System;
using System.Collections.Generic;
using VelreLor.AcctgInfrastructure.Services.Payments;
using VelreLor.AcctgInfrastructure.Services.Void;
using VelreLor.AcctgInfrastructure.Services.AccountQuery;

namespace VelreLor.AcctgInfrastructure.Services
{
    public class ResponseErrorHandler
    {
        #region Functions

        /// <summary>
        /// isValidMerchant is true when either service flag is set; merchantServices is appended
        /// to, not replaced, so entries already in the list remain.
        /// </summary>
        internal void ProcessForError(AccountQueryResponseObject response, out bool isValidMerchant, ref List<SPSRequestor.MerchantServices> merchantServices)
        {
            GenericResponse r = new GenericResponse();

            r.Type = ResponseType.AccountQuery;
            r.StatusCode = response.StatusCode;
            r.StatusDescription = response.StatusDescription;
            r.ResponseCode = response.ResponseCode;
            r.ResponseMessage = response.ResponseMessage;
            r.UnexpectedError = response.UnexpectedError;

            // Account queries always resolve to True or False, never Unknown, so an inactive
            // account with status 0 throws InvalidMerchantIdOrKeyException.
            if (response.IsActive == true)
                    r.IsActiveAccount =ResponseBool.True;
            else
                r.IsActiveAccount = ResponseBool.False;

            // This runs before the service flags are read, so a failed query throws before the
            // output list or flag is touched.
            ProcessForError(r);

            // Example: credit card true and virtual check false adds only CreditCard and sets the
            // flag true; both false adds nothing and sets it false.
            if (response.HasCreditCardService == false && response.HasVirtualCheckService == false)
            {
                isValidMerchant = false;
            }
            else
            {
                if (response.HasCreditCardService == true)
                    merchantServices.Add(SPSRequestor.MerchantServices.CreditCard);

                if (response.HasVirtualCheckService == true)
                    merchantServices.Add(SPSRequestor.MerchantServices.VirtualCheck);

                isValidMerchant = true;
            }

        }

        /// <summary>
        /// Payment and void replies carry a response indicator but no account status, so
        /// IsActiveAccount stays Unknown for them.
        /// </summary>
        internal void ProcessForError(PaymentResponseReturned response)
        {
            GenericResponse r = new GenericResponse();

            r.Type = ResponseType.Payment;
            r.StatusCode = response.StatusCode;
            r.StatusDescription = response.StatusDescription;
            r.ResponseCode = response.ResponseCode;
            r.ResponseMessage = response.ResponseMessage;
            r.ResponseIndicator = response.ResponseIndicator;
            r.UnexpectedError = response.UnexpectedError;

            ProcessForError(r);

        }

        internal void ProcessForError(VoidResponseObject response)
        {
            GenericResponse r = new GenericResponse();

            r.Type = ResponseType.Void;
            r.StatusCode = response.StatusCode;
            r.StatusDescription = response.StatusDescription;
            r.ResponseCode = response.ResponseCode;
            r.ResponseMessage = response.ResponseMessage;
            r.ResponseIndicator = response.ResponseIndicator;
            r.UnexpectedError = response.UnexpectedError;

            ProcessForError(r);

        }

        /// <summary>
        /// Returns normally for status codes not listed below, and for status 0 without the error
        /// flag, an inactive account or an E or X indicator.
        /// </summary>
        internal void ProcessForError(GenericResponse response)
        {
            switch (response.StatusCode)
            {
                case 0:
                    // These checks run in a fixed order: the unexpected-error flag, then an
                    // inactive account, then indicator E, then X; the first match throws.
                    if (response.UnexpectedError == true)
                        throw new UnexpectedResponseErrorException();

                    if (response.IsActiveAccount == ResponseBool.False)
                        throw new InvalidMerchantIdOrKeyException();

                    // E raises the declined exception only for payment and void; an account query
                    // falls through, since its indicator is always empty.
                    if (response.ResponseIndicator == "E")
                    {
                        switch (response.Type)
                        {
                            case ResponseType.Payment:
                                throw new PaymentDeclinedException("The electronic transaction was declined by Sage Exchange. The error code is " +
                                    response.ResponseCode + ": " + response.ResponseMessage + ".");

                            case ResponseType.Void:
                                throw new PaymentDeclinedException("The void of the electronic transaction was declined by Sage Exchange. The error code is " +
                                    response.ResponseCode + ": " + response.ResponseMessage + ".");
                        }
                    }

                    // Example: indicator X on a payment with code 12 and message "Bad card" gives
                    // a message ending "The error code is 12: Bad card."
                    if (response.ResponseIndicator == "X")
                    {
                        switch (response.Type)
                        {
                            case ResponseType.Payment:
                                throw new PaymentErrorException("The electronic transaction could not be processed by Sage Exchange due to an error. The error code is " +
                                    response.ResponseCode + ": " + response.ResponseMessage + ".");

                            case ResponseType.Void:
                                throw new PaymentErrorException("The void of the electronic transaction could not be processed by Sage Exchange due to an error. The error code is " +
                                    response.ResponseCode + ": " + response.ResponseMessage + ".");
                        }
                    }
                    break;

                //User hit 'Cancel'
                case 6:
                    throw new UserCancelledException();

                //Standard response
                case 4:
                    // Status 4 asks the user to try again instead of reporting the reply's code.
                    throw new SageExchangeNotStartedException("Sage Exchange Desktop is starting.  Please try again.");

                //Standard response
                case 7:
                    throw new SPSTimeoutException("Sage Exchange Desktop closed without processing the payment. The time allowed to complete a transaction was exceeded.");

                //Could not connect (Internet related)
                case 8:
                // Codes 8 and 10 share one fixed message that includes no reply details.
                case 10:
                    throw new CouldNotConnectException("A problem was encountered while attempting to connect to Sage Exchange that could be due to an internet connection error.");

                //Various communication and/or XML errors 
                case 1:
                case 2:
                case 3:
                case 5:
                case 9:
                case 11:
                    // Only this group puts ResponseCode and ResponseMessage into its text; a null
                    // field joins as an empty string.
                    throw new SPSCommunicationException("A problem was encountered while attempting to communicate with Sage Exchange. The error code is "
                        + response.ResponseCode + ": " + response.ResponseMessage + ".");
            }
        }

        #endregion
    }
}
