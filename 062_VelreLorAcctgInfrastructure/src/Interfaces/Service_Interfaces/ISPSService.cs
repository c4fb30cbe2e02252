namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// ISPSService contains methods that interact with the SPS web service for payment requests.
    /// </summary>
    public interface ISPSService
    {
        /// <summary>
        /// Creates and assembles a SPS transaction using the interface provided with the values gathered<br />
        /// from either a SPS response or manual entry on the COM confirmation UI.<br />
        /// The return is ISPSresponse wrapper that returns important status flags and the IPaymentResponseReturned<br />
        /// object that is returned from the SPS web reference.
        /// </summary>
        /// <param name="amount">field is the TOTAL amount to be transacted of the invoice or custom cash receipt value</param>
        /// <returns>ISPSStatus wrapper having properties: Status - a success flag and IPaymentResponseReturned - the object that is returned from the SPS web reference.</returns>
        ISPSStatus ProcessSaleRequest(decimal amount, string reference1, IPaymentsObject payment, IMessagePresentation messagePresentation);

        /// <summary>
        /// Queries SPS to see if the payment has already been settled against your Web Merchant Account
        /// This is useful to call after ProcessSaleRequest or VoidTransaction to verify if the status of
        /// the transaction is settled or still processing.  
        /// </summary>
        bool IsSettledTransaction(string merchantID, string merchantKey, string transactionID, IMessagePresentation messagePresentation);

        /// <summary>
        /// Queries SPS to see if a payment has already been voided.
        /// This is useful to call prior to VoidTransaction and to verify if the status of
        /// the transaction is void or either settled or still processing.
        /// </summary>
        bool IsVoidedTransaction(string merchantID, string merchantKey, string transactionID, IMessagePresentation messagePresentation);

        /// <summary>
        /// Performs merchant validation via verifying the front end application knows the MerchantID and MerchantKey properties
        /// </summary>
        bool IsValidMerchant(string merchantID, string merchantKey, out string message, IMessagePresentation messagePresentation);

        /// <summary>
        /// The VAN reference from the sale response is sent with the transaction id, and the result
        /// has its void response set.
        /// </summary>
        ISPSStatus VoidTransaction(string merchantID, string merchantKey, string transactionID, string vanReference, IMessagePresentation messagePresentation);

    }
}
