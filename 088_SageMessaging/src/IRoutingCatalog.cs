using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Describes the triple of Message, Transform, Target.
    /// </summary>
    [GuidAttribute("A454B868-635C-3D6E-9CF6-3B539BD6DBB6")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IRoutingCatalog
    {
        /// <summary>
        /// The routing catalog messages to work with.
        /// </summary>
        IRoutingCatalogMessages
            RoutingCatalogMessages
        {
            get;
            // Assigning this replaces every message entry at once. MergeCatalog adds the entries
            // of another catalog to the existing ones instead.
            set;
        }

        /// <summary>
        /// Merges another catalog into this one.
        /// </summary>
        void MergeCatalog(IRoutingCatalog routingCatalog);

        /// <summary>
        /// The xml formatting of the catalog.
        /// </summary>
        string Xml { get; }
    }
}
