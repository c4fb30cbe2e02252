/*
 * Declares two uint counters, each read and advanced in one call.
 */
namespace VelreLor.AccountingServices.Services.CM
{
    public interface ICMTLastRunService
    {
        uint GetAndIncrementLastRun();

        uint GetAndIncrementLastCashDetailRun();
    }
}
