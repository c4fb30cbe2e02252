/*
 * Declares a void check of a local string.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRLocalValidator
    {
        void ValidateLocal(string local);
    }
}
