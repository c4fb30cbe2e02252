/*
 * Declares a credit card entry whose double CreditCardID has the same type as in
 * ICreditCardPaymentLookup.
 */
namespace VelreLor.Accounting.Domain
{
    public interface ICreditCardListItem
    {
        double CreditCardID { get; set; }
        string CreditCard { get; set; }
        string Name { get; set; }
        string Vendor { get; set; }
        bool Inactive { get; set; }
    }
}
