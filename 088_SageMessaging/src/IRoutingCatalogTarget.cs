using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Routing target information.
    /// </summary>
    [GuidAttribute("32065AF8-3005-3DC2-BD5C-97EE1BD7150E")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IRoutingCatalogTarget
    {
        /// <summary>
        /// Target Identifier, and should be a unique string.
        /// </summary>
        string TargetId
        {
            // Should be unique, because IRoutingCatalogTargets.Find and Remove look targets up by
            // this id.
            get;
            set;
        }

        /// <summary>
        /// Where does the target live, is it local to the caller, remote, or
        /// inside an inprocess DLL.
        /// </summary>
        string ExecutionEnvironment
        {
            get;
            set;
        }

        /// <summary>
        /// The qualified assembly class name.
        /// </summary>
        string QualifiedTypeName
        {
            get;
            set;
        }

        /// <summary>
        /// Name of the assembly this target resides in.
        /// </summary>
        string Assembly
        {
            get;
            set;
        }

        /// <summary>
        /// The location of the targeted assembly.
        /// </summary>
        string Location
        {
            get;
            set;
        }

        /// <summary>
        /// The URI value.
        /// </summary>
        string URI
        {
            get;
            set;
        }

        /// <summary>
        /// Must the message proxy return properties back from the call.
        /// </summary>
        string HasReturnParams
        {
            // This is a string rather than a bool, like CacheTarget, so the interface itself does
            // not limit the values it holds.
            get;
            set;
        }

        /// <summary>
        /// XPath expression used to restrict / resolve the target.
        /// </summary>
        string XPathExpression
        {
            get;
            set;
        }

        /// <summary>
        /// Cache this target.
        /// </summary>
        string CacheTarget
        {
            get;
            set;
        }

        /// <summary>
        /// Factory Id to use to construct the target.
        /// </summary>
        string FactoryId
        {
            // IMessageTargetFactory.Create receives this whole target entry, together with the
            // message descriptor and the argument.
            get;
            set;
        }

        /// <summary>
        /// Returns the XML representation of this object.
        /// </summary>
        string Xml
        {
            get;
        }
    }
}
