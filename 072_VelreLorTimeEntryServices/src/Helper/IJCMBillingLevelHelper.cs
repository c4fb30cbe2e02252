/*
 * Declares a conversion from a short index to a string.
 */
namespace VelreLor.TimeEntryServices.Helper
{
    public interface IJCMBillingLevelHelper
    {
        string Convert(short index);
    }
}
