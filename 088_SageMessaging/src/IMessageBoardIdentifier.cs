using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Interface that identifies a MessageBoard from a server.
    /// </summary>
    [GuidAttribute("A262FD6F-1F25-4181-AFEF-347D7D3B12F0")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageBoardIdentifier
    {
        /// <summary>
        /// The message board ID.
        /// </summary>
        string Id
        {
            // Read-only, so COM clients can read the board ID but cannot assign it.
            get;
        }

    }
}
