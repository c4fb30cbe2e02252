/*
 * Declares a void check of a double smTransactionId and its origin application.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRSMTimeTransactionIdValidator
    {
        void ValidateSMTimeTransactionId(string applicationOfOrigin, double smTransactionId);
    }
}
