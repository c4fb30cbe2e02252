/*
 * Declares a single void check of an int FRID for prefill-previous saving.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRObservationPrefillPreviousServiceValidator
    {
        void ValidateSavePrefillPrevious(int FRID);
    }
}
