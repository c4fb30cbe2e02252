/*
 * Receiver for status text passed as plain messages.
 */
namespace Dashboard.Core.Interfaces
{
    public interface IStatus
    {
        void SendStatus(string message);
    }
}
