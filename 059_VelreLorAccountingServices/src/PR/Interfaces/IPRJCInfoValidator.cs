/*
 * Declares one void check over job, cost code, extra, category and wcCode.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRJCInfoValidator
    {
        void ValidateJCInfo(string job, string costCode, string extra, string category, string wcCode);
    }
}
