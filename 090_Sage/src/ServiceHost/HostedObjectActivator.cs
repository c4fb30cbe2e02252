using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;

namespace Sage.ServiceHost
{
    /// <summary>
    /// Gets .NET Remoting proxies to the objects that a service host publishes. It registers, once
    /// per process, the channels through which the host can call back into this process: a TCP
    /// channel on a free loopback port, and an IPC channel named <see cref="ProxyIpcServerChannelName"/>.
    /// </summary>
    public static class HostedObjectActivator
    {
        /// <summary>
        /// Gets a proxy to the object published at uri.
        /// </summary>
        public static object GetObject(Type type, Uri uri)
        {
            lock (_lock)
            {
                if (_tcpChannel == null)
                {
                    IDictionary properties = new Hashtable();
                    properties["name"] = "Sage.ServiceHost.Proxy.Tcp";
                    properties["port"] = 0;
                    properties["rejectRemoteRequests"] = true;
                    properties["machineName"] = "localhost";
                    _tcpChannel = new TcpChannel(properties, new BinaryClientFormatterSinkProvider(), FullServerFormatter());
                    ChannelServices.RegisterChannel(_tcpChannel, false);
                }
            }
            return Activator.GetObject(type, uri.AbsoluteUri);
        }

        /// <summary>
        /// Gets the port name of this process's IPC server channel, registering the channel on
        /// first use.
        /// </summary>
        public static string ProxyIpcServerChannelName
        {
            get
            {
                lock (_lock)
                {
                    if (_ipcChannel == null)
                    {
                        string portName = String.Format(CultureInfo.InvariantCulture, "Sage.ServiceHost.Proxy.{0}", Process.GetCurrentProcess().Id);
                        IDictionary properties = new Hashtable();
                        properties["name"] = portName;
                        properties["portName"] = portName;
                        _ipcChannel = new IpcChannel(properties, new BinaryClientFormatterSinkProvider(), FullServerFormatter());
                        ChannelServices.RegisterChannel(_ipcChannel, false);
                    }
                    return _ipcChannel.ChannelName;
                }
            }
        }

        // Message arguments may be callbacks (MarshalByRefObject), which the Low filter level refuses.
        private static IServerChannelSinkProvider FullServerFormatter()
        {
            BinaryServerFormatterSinkProvider provider = new BinaryServerFormatterSinkProvider();
            provider.TypeFilterLevel = TypeFilterLevel.Full;
            return provider;
        }

        private static readonly object _lock = new object();
        private static TcpChannel _tcpChannel;
        private static IpcChannel _ipcChannel;
    }
}
