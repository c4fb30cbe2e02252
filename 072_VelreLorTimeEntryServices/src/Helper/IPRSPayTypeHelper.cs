/*
 * Declares a conversion from a short index to a string.
 */
namespace VelreLor.TimeEntryServices.Helper
{
    public interface IPRSPayTypeHelper
    {
        string Convert(short index);
    }
}
