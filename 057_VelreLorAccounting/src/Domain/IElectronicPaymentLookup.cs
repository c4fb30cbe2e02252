/*
 * Declares a payment's bank account and electronic reference, keyed by a double PaymentID.
 */
namespace VelreLor.Accounting.Domain
{
    public interface IElectronicPaymentLookup
    {
        double PaymentID { get; set; }
        string BankAccount { get; set; }
        string ElectronicReferenceNum { get; set; }
    }
}
