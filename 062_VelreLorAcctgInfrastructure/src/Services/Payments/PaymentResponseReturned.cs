/*
 * Flat result object exposed through IPaymentResponseReturned. It combines status fields with
 * values that match elements of the Response_v1 XML classes in this namespace: response codes,
 * transaction data, vault data, customer name and address, and EMV fields. It has no constructor,
 * so every string starts as null, UnexpectedError as false, and StatusCode and Amount as zero.
 */
using System;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AcctgInfrastructure.Services.Payments
{
    /// <summary>
    /// Response object to be returned
    /// </summary>
    public class PaymentResponseReturned : IPaymentResponseReturned
    {
        /// <summary>
        /// UnexpectedError, StatusCode and StatusDescription have no counterpart among the
        /// Response_v1 elements.
        /// </summary>
        public Boolean UnexpectedError { get; set; }
        public int StatusCode { get; set; }
        public String StatusDescription { get; set; }
        public String ResponseIndicator { get; set; }
        public String ResponseCode { get; set; }
        public String ResponseMessage { get; set; }
        public String AuthCode { get; set; }
        public String AVSResult { get; set; }
        public String CVVResult { get; set; }
        public String VANReference { get; set; }
        public String TransactionID { get; set; }
        public String Last4 { get; set; }
        public String PaymentDescription { get; set; }
        /// <summary>
        /// Amount is a Decimal here but a string in Response_TransactionResponse, so filling it
        /// from the XML requires a numeric parse.
        /// </summary>
        public Decimal Amount { get; set; }
        public String PaymentTypeID { get; set; }
        public String Reference1 { get; set; }
        public String TransactionDate { get; set; }
        public String Address1 { get; set; }
        public String Address2 { get; set; }
        public String City { get; set; }
        public String Country { get; set; }
        public String EmailAddress { get; set; }
        public String Fax { get; set; }
        public String FirstName { get; set; }
        /// <summary>
        /// MiddleInitial holds what Response_CustomerName calls MI, under a longer name.
        /// </summary>
        public String MiddleInitial {get; set; }
        public String LastName { get; set; }
        public String PaymentDate { get; set; }
        public String ShippingAmount { get; set; }
        public String State { get; set; }
        public String TaxAmount { get; set; }
        public String Telephone { get; set; }
        public String Zip { get; set; }
        public String FriendlyMessage { get; set; }
        public String EntryMode { get; set; }
        public String NetworkID { get; set; }
        public String CardExpirationDate { get; set; }
        public String CurrencyCode { get; set; }
        public String SignatureImageData { get; set; }
        public String SignatureFormat { get; set; }
        public String AID { get; set; }
        public String TVR { get; set; }
        public String IAD { get; set; }
        public String TSI { get; set; }
        public String ARC { get; set; }
    }
}
