/*
 * Declares a void check of a pay ID string.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRPayIdValidator
    {
        void ValidatePayId(string payId);
    }
}
