/*
 * Logging sink with one method for each severity: error, warning, debug and info.
 */
namespace Dashboard.Core.Logging
{
    public interface IVelreLorLogger
    {
        void SendError(string message);

        void SendWarning(string message);

        void SendDebug(string message);

        void SendInfo(string message);
    }
}
