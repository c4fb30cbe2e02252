/*
 * Declares getting the next run number as an integer.
 */
namespace VelreLor.TimeEntryServices.Interfaces.Helper
{
    public interface IPRRunNumberHelper
    {
        int GetNextRunNumber();
    }
}
