/*
 * Declares a void check of a state string.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRStateValidator
    {
        void ValidateState(string state);
    }
}
