/*
 * Declares a payment's credit-card details, keyed by a double PaymentID, which holds whole numbers
 * exactly up to 2^53.
 */
namespace VelreLor.Accounting.Domain
{
    public interface ICreditCardPaymentLookup
    {
        double PaymentID { get; set; }
        double CreditCardID { get; set; }
        string CreditCardReferenceNum { get; set; }
        string CreditCardVendor { get; set; }
    }
}
