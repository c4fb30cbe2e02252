/*
 * Declares one posting call that returns an int plus an out message.
 */
namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    public interface IARPostingService
    {
        int ARPost(string batchID, int batchSource, bool init, out string message);
    }
}
