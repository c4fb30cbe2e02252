using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Xml.XPath;

namespace Sage.Remoting
{
    /// <summary>
    /// Publishes objects over .NET Remoting as its configuration says. Each Channel node registers
    /// a channel: its Type attribute (tcp or ipc) picks the kind, and its other attributes are the
    /// channel's properties (port, portName, name, machineName, rejectRemoteRequests, ...).
    /// Subclasses add the objects to publish in <see cref="PopulateObjectCollection()"/>.
    /// </summary>
    public class RemotableObjectHost
    {
        protected RemotableObjectHost(XPathNavigator remoteHostNav, string hostId)
        {
            _remoteHostNav = remoteHostNav;
            _hostId = hostId;
        }

        /// <summary>
        /// Registers the channels and publishes the objects.
        /// </summary>
        public void Start()
        {
            XPathNodeIterator channelNodes = _remoteHostNav.Select("Channel");
            while (channelNodes.MoveNext())
            {
                IChannel channel = CreateChannel(channelNodes.Current);
                ChannelServices.RegisterChannel(channel, false);
                _channels.Add(channel);
            }

            PopulateObjectCollection();
            foreach (RemotableObject obj in _objects)
            {
                obj.Connect();
            }
        }

        /// <summary>
        /// Withdraws the objects and unregisters the channels.
        /// </summary>
        public void Stop()
        {
            foreach (RemotableObject obj in _objects)
            {
                obj.Disconnect();
            }
            _objects.Clear();

            foreach (IChannel channel in _channels)
            {
                ((IChannelReceiver)channel).StopListening(null);
                ChannelServices.UnregisterChannel(channel);
            }
            _channels.Clear();
        }

        protected XPathNavigator RemotableObjectHostNavigator
        {
            get { return _remoteHostNav; }
        }

        protected string HostId
        {
            get { return _hostId; }
        }

        /// <summary>
        /// None is configured: the objects get null.
        /// </summary>
        protected IUrlWriter UrlWriter
        {
            get { return _urlWriter; }
        }

        /// <summary>
        /// Starts the collection of objects to publish anew.
        /// </summary>
        protected virtual void PopulateObjectCollection()
        {
            _objects.Clear();
        }

        /// <summary>
        /// Adds an object for each configuration node of the given name.
        /// </summary>
        protected void PopulateObjectCollection(string nodeName, RemotableObjectFactory factory)
        {
            XPathNodeIterator nodes = _remoteHostNav.Select(nodeName);
            while (nodes.MoveNext())
            {
                _objects.Add(factory.Create(nodes.Current.Clone()));
            }
        }

        private static IChannel CreateChannel(XPathNavigator channelNav)
        {
            string type = channelNav.GetAttribute("Type", "");
            IDictionary properties = new Hashtable();
            properties["name"] = "RemotableObjectHost." + type;
            XPathNavigator attribute = channelNav.Clone();
            if (attribute.MoveToFirstAttribute())
            {
                do
                {
                    if (attribute.Name != "Type")
                    {
                        properties[attribute.Name] = attribute.Value;
                    }
                }
                while (attribute.MoveToNextAttribute());
            }

            // Messages may carry callbacks (MarshalByRefObject arguments), which the Low filter level refuses.
            BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
            serverProvider.TypeFilterLevel = TypeFilterLevel.Full;
            switch (type.ToLowerInvariant())
            {
                case "tcp":
                    return new TcpChannel(properties, new BinaryClientFormatterSinkProvider(), serverProvider);
                case "ipc":
                    return new IpcChannel(properties, new BinaryClientFormatterSinkProvider(), serverProvider);
                default:
                    throw new NotSupportedException("Channel type not supported: " + type);
            }
        }

        private readonly XPathNavigator _remoteHostNav;
        private readonly string _hostId;
        private readonly IUrlWriter _urlWriter = null;
        private readonly List<IChannel> _channels = new List<IChannel>();
        private readonly List<RemotableObject> _objects = new List<RemotableObject>();
    }
}
