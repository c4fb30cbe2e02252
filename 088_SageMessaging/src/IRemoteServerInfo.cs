using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Interface that defines information about a remote server, can be used
    /// by a proxy to make a remote call.
    /// </summary>
    [GuidAttribute("9D72F47C-AAB9-3830-936C-9E77550AFE3C")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IRemoteServerInfo
    {
        /// <summary>
        /// Settable, so a proxy can be pointed at a different server before it makes a remote call.
        /// </summary>
        string ServerName { get; set; }
    }
}
