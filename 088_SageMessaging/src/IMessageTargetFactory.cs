/*
 * Builds a message target for COM callers from a routing catalog target, the descriptor and the
 * argument.
 */
using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    [GuidAttribute("E7726C1F-4A17-378B-90C6-6F7871A13213")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageTargetFactory
    { 
        /// <summary>
        /// Returned as plain IUnknown, not a typed interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object Create(IRoutingCatalogTarget catTarget,
                      string msgTypeDescriptor,
                      object argument);
    }
}
