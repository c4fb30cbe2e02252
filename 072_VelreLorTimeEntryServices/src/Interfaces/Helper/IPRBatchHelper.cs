/*
 * Declares getting the next batch number string for a named application.
 */
namespace VelreLor.TimeEntryServices.Interfaces.Helper
{
    public interface IPRBatchHelper
    {
        string GetNextBatchNumber(string application);
    }
}
