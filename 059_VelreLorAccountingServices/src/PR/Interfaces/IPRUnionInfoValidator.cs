/*
 * Declares one void check over union ID, union local and union class together.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRUnionInfoValidator
    {
        void ValidateUnionInfo(string unionId, string unionLocal, string unionClass);
    }
}
