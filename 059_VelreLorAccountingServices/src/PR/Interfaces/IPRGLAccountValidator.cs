/*
 * Declares a void check of an expense account string.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRGLAccountValidator
    {
        void ValidateGLInfo(string expenseAccount);

    }
}
