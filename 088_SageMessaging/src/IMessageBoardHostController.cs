using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    ///     Control message board services in the system.
    /// </summary>
    [Guid("69CDA410-339E-4fec-A383-1AA41F1D1CAC"),
     ComVisible(true),
     InterfaceType(ComInterfaceType.InterfaceIsDual),
     AutomationProxy(true)]
    public interface IMessageBoardHostController
    {
        /// <summary>
        ///     Start Message Board Services
        /// </summary>
        void Start();

        /// <summary>
        ///     The host identifier associated with this board.
        /// </summary>
        string HostId { get; }

        /// <summary>
        ///     The name of this instance of the host.
        /// </summary>
        string HostName { get; }

        /// <summary>
        ///     Returns true or false if the message board service is
        ///     running.
        /// </summary>
        bool IsRunning { get; }
    }
}
