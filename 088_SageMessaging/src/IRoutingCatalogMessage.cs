using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// The function of this interface is to hold connection information
    /// between a port id and the message that it was routed from.
    /// </summary>
    [GuidAttribute("47B1D3CD-3403-3685-89F9-CB245BAB1D4B")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IRoutingCatalogMessage
    {
        /// <summary>
        /// The source identifier that defined the port.
        /// </summary>
        string MessageId
        {
            get;
            // Find and Remove on IRoutingCatalogMessages match entries by this value, so it
            // identifies the entry within the catalog.
            set;
        }

        /// <summary>
        /// The target collection for the identified port.
        /// </summary>
        IRoutingCatalogTargets
            RoutingCatalogTargets
        {
            get;
            set;
        }

        /// <summary>
        /// Xml Formatting of this object.
        /// </summary>
        string Xml { get; }
    }
}
