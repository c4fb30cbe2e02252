/*
 * Publishes message boards over .NET Remoting for a host process described by configuration. A
 * host name is resolved to an XPath navigator over its RemoteHosts configuration folder;
 * RemoteHost adds, on top of the base object collection, one remote object for each entry under
 * the MessageBoard node, built by MessageBoardRemoteObjectFactory. Each MessageBoardRemoteObject
 * creates a board from the default catalog on Connect, optionally attaches a TraceTarget, and
 * marshals the board's remotable object at its formatted URI. Disconnect undoes both steps and
 * relies on fields Connect set, so Connect must run first.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Xml.XPath;

using Sage.Configuration;
using Sage.Diagnostics;
using Sage.Remoting;

namespace Sage.Messaging
{
    #region HostNavigatorFactory class

    [ComVisible(false)]
    public sealed class HostNavigatorFactory
    {
        public static XPathNavigator Create(string remoteHostName)
        {
            string versionFolderPath = MessagingConfigLocator.VersionFolderPath;

            // Example: a host named Main resolves to the version folder path followed by
            // \RemoteHosts\Main.
            return XPathNavigatorFactory.CreateFromFolderPath(versionFolderPath + @"\RemoteHosts\" + remoteHostName);
        }
    }
    #endregion

    #region RemoteHost class
    [ComVisible(false)]
    public sealed class RemoteHost : RemotableObjectHost
    {
        #region Exposed methods and properties

        public RemoteHost(XPathNavigator remoteHostNav, string hostId)
            : base(remoteHostNav, hostId)
        {
        }

        /// <summary>
        /// Overloads without a hostId pass null on to the base host.
        /// </summary>
        public RemoteHost(XPathNavigator remoteHostNav)
            : this(remoteHostNav, null)
        {
        }

        public RemoteHost(string remoteHostName, string hostId)
            : this (HostNavigatorFactory.Create(remoteHostName), hostId)
        {
        }

        public RemoteHost(string remoteHostName)
            : this(remoteHostName, null)
        {
        }

        public static IMessageBoard InProcMessageBoard
        {
            get
            {
                // Built on first read and then reused by every later caller in the process.
                if (_mb == null)
                {
                    _mb = MessageBoardFactory.CreateMessageBoardFromDefaultCatalogFile();
                }
                return _mb;
            }
        }
        #endregion

        #region Private Fields

        private static IMessageBoard _mb;
        #endregion

        #region Private Methods

        protected override void PopulateObjectCollection()
        {
            // Base objects are populated first, then the MessageBoard entries are added using the
            // same navigator, host id and URL writer.
            base.PopulateObjectCollection();

            // Includes all objects defined under the MessageBoard node
            PopulateObjectCollection("MessageBoard", new MessageBoardRemoteObjectFactory(base.RemotableObjectHostNavigator, base.HostId, base.UrlWriter));
        }   
        #endregion

    }
    #endregion

    #region MessageBoardRemoteObjectFactory class

    /// <summary>
    /// Factory which creates MessageBoardRemoteObject instances
    /// </summary>
    internal class MessageBoardRemoteObjectFactory : RemotableObjectFactory
    {
        public MessageBoardRemoteObjectFactory(XPathNavigator remoteHostNav, string hostId, IUrlWriter urlWriter)
            :base(remoteHostNav, hostId, urlWriter)
        {
        }

        public override RemotableObject Create(XPathNavigator objNav)
        {
            // Each configured object node becomes its own MessageBoardRemoteObject sharing the
            // host's navigator, id and URL writer.
            return new MessageBoardRemoteObject(objNav, base.RemotableObjectHostNavigator, base.HostId, base.UrlWriter);
        }
    }
    #endregion

    #region MessageBoardRemoteObject class
    
    internal class MessageBoardRemoteObject : RemotableObject
    {
        #region Public Constructor and methods

        internal MessageBoardRemoteObject(XPathNavigator objNav, XPathNavigator remoteHostNav, string hostId, IUrlWriter urlWriter)
            : base(objNav, remoteHostNav, hostId, urlWriter)
        {
        }

        public override void Connect()
        {
            // Sets _msgBoard, which Disconnect later uses to remove the trace target.
            _msgBoard = MessageBoardFactory.CreateMessageBoardFromDefaultCatalogFile();

            // Create a TraceTarget instance if Adapter's "Trace" attribute == "true"
            if (_objNav.GetAttribute("Trace", "") == "true") 
            {
                _traceTarget = new TraceTarget(_objNav.GetAttribute("Name", ""));
                // Registered as a universal target so it receives every message the board handles,
                // writing each to the verbose trace.
                _msgBoard.TargetCache.AddUniversalTarget(_traceTarget);
            }

            // This MarshalByRefObject, not the board reference itself, is what gets published and
            // later disconnected.
            _obj = ((IRemoteObject)_msgBoard).MarshalByRefObject;

            // Publishes the object at _formattedUri so remote clients can reach this board by that
            // URI.
            RemotingServices.Marshal(_obj, _formattedUri);

            VerboseTrace.WriteLine(this, Strings.MessageBoardPublishedAtFormat, _formattedUri);

            // Lists each URL the registered channels expose for the object, for diagnostics only.
            string[] urls = ChannelServices.GetUrlsForObject(_obj);
            foreach (string url in urls)
            {
                VerboseTrace.WriteLine(this, "Msg Board Url={0}", url);
            }

        }

        public override void Disconnect()
        {
            if (_traceTarget != null)
            {
                // Removes the trace target from the same board it was added to in Connect.
                _msgBoard.TargetCache.RemoveUniversalTarget(_traceTarget);
            }

            // Stops serving the object at its URI; it needs _obj to have been set by Connect.
            RemotingServices.Disconnect(_obj);
        }

        #endregion

        #region Data Members

        private MarshalByRefObject _obj;
        private IMessageBoard _msgBoard;
        private TraceTarget _traceTarget;

        #endregion
    } 
    #endregion

    #region TraceTarget Class

    /// <summary>
    /// A message target which traces out each message it receives
    /// </summary>
    [ComVisible(false)]
    public class TraceTarget : IMessageTarget
    {
        #region Public Constructor and Methods

        /// <summary>
        /// The board name is fixed into the format now, leaving {0} for the message type
        /// descriptor.
        /// </summary>
        public TraceTarget(string name)
        {
            // Specific debugger formatting ">>>>>>> ..."
            _format = ">>>>> Msg Board: " + name + " mtd: {0}";
        }

        public void ReceiveMessage(string xmlTypeDescriptor, object argument)
        {
            // Writes only the type descriptor into the prebuilt format; the argument is ignored.
            // Example: a target named Orders receiving descriptor X traces >>>>> Msg Board: Orders
            // mtd: X.
            VerboseTrace.WriteLine(this, _format, xmlTypeDescriptor);
        }
        #endregion

        #region Private Data members

        private string _format;
        #endregion
    }
    #endregion    // TraceTarget Class

}
