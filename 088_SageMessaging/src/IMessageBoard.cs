using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// This is the primary interface into the messaging system. This is the class that is used to send messages
    /// to a target that is registered with the messagebaord.
    /// </summary>
    [GuidAttribute("F2DDCFA4-5C5B-3EB4-9153-FBB6D455D94C")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageBoard
    {
        /// <summary>
        /// sends a message and waits for a responses
        /// </summary>
        /// <param name="xmlMsgTypeDescriptor">Message Type Descriptor xml document normally created from <see cref="IMessageWriter" /></param>
        /// <param name="argument">optional property set</param>
        /// <returns>the results from the message, normally the return property set. This will be null if no parameters are returned.</returns>
        string SendMessage(string xmlMsgTypeDescriptor, object argument);


        /// <summary>
        /// This will do an asynchronous call to the targets listening for the messages.
        /// </summary>
        /// <param name="xmlMsgTypeDescriptor">message description to send to the target.</param>
        /// <param name="argument">the property set of arguments</param>
        /// <param name="msgResponseSink">The object that will receieve the callbacks</param>
        void PostMessage(string xmlMsgTypeDescriptor, 
            object argument,
            IPostMessageReturn msgResponseSink); 


        /// <summary>
        /// Routing catalog managed by this object.
        /// </summary>
        IRoutingCatalog RoutingCatalog
        {
            get;
            // The setter replaces the whole catalog. IRoutingCatalog.MergeCatalog adds entries to
            // the current catalog instead.
            set;
        }

        /// <summary>
        /// Gets the object that can be used to persist the routing catalog.
        /// </summary>
        IRoutingCatalogPersist RoutingCatalogPersist
        {
            // Read-only. Its FileName, Load and Save act on the routing catalog of this board.
            get;
        }

        /// <summary>
        /// Target Cache used to cache targets to that they are not recreated every time they
        /// are referenced in the message call.
        /// </summary>
        ITargetCache TargetCache
        {
            // Targets held here are reused instead of being created again for each message, so a
            // cached target keeps its state between calls.
            get;
        }

        /// <summary>
        /// Remote Server info.
        /// </summary>
        IRemoteServerInfo RemoteServerInfo
        {
            // Read-only. Change the server name through ServerName on the returned object.
            get;
        }
    }
}
