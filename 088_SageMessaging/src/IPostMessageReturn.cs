using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Post Message callback.
    /// </summary>
    [GuidAttribute("4B7E5176-682E-3018-A206-67AA5617569F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IPostMessageReturn
    {
        /// <summary>
        /// The returned message from the proxy.
        /// </summary>
        string MessageResponse { set; }
    }
}
