/*
 * Declares a void check of a certified class string.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRCertifiedClassValidator
    {
        void ValidateCertifiedClass(string certifiedClass);
    }
}
