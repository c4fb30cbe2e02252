/*
 * Carries the request side of a payment: merchant credentials, transaction identity and type, and
 * payer name, address and contact fields.
 */
namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IPaymentsObject
    {
        string MerchantID { get; set; }
        string MerchantKey { get; set; }		
        string TransactionID { get; set; }
        string TransactionType { get; set; }
        string Reference1 { get; set; }
        /// <summary>
        /// Amount is a string here, unlike the decimal Amount of IPaymentResponseReturned, so
        /// moving a value between them needs a conversion.
        /// </summary>
        string Amount { get; set; }
        string FirstName { get; set; }
        string MI { get; set; }
        string LastName { get; set; }
        string AddressLine1 { get; set; }
        string AddressLine2 { get; set; }
        string City { get; set; }
        string State { get; set; }
        string ZipCode { get; set; }
        string Country { get; set; }
        string EmailAddress { get; set; }
        string Telephone { get; set; }
        string Fax { get; set; }
        string GUID { get; set; }
    }
}
