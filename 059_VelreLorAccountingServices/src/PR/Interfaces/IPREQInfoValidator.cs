/*
 * Declares a void check of an equipment string paired with eqCostCode.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPREQInfoValidator
    {
        void ValidateEQInfo(string equipment, string eqCostCode);
    }
}
