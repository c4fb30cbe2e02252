/*
 * Hands out lazily created, process-wide client proxies for the local, server and network
 * broadcast message boards, plus a remote reference to the service host state. Each property
 * creates its backing field once, under a lock on a private object, and reads from it after the
 * lock is released. The three board proxies differ only in their URI and envelope flags. The local
 * board sets neither flag, the server board sets only the return address, and the network
 * broadcast board sets both.
 */
using System.Runtime.InteropServices;
using Sage.ServiceHost;
using Sage.Diagnostics;
using Sage.PInvoke;

namespace Sage.Messaging
{
    /// <summary>
    /// Provides access to the system message boards.
    /// </summary>
	[ComVisible(false)]
	public static class SystemMessageBoardFactory
    {
        /// <summary>
        /// Returns messaging board channel for local/per process board.
        /// Returns workstation mode messaging board channel.
        /// </summary>
        public static IMessageChannel LocalMessageBoardChannel
        {
            get
            {
                lock (_myType)
                {
                    if (_localMessageBoardClientProxy == null)
                    {
                        VerboseTrace.WriteLine(null, "_localMessageBoardClientProxy is null;  creating");
                        // The local board proxy is shared with LocalMessageBoardTargetCache, so
                        // whichever getter runs first creates it, with both envelope flags off.
                        _localMessageBoardClientProxy = new MessageBoardClientProxy(SharedConstants.WorkstationModeLocalMessageBoardUri, false, false);
                    }
                }
                // The proxy builds MessageChannel on first access, and that channel resolves its
                // remote object only when a message is first sent or posted.
                return _localMessageBoardClientProxy.MessageChannel;
            }
        }
        /// <summary>
        /// Returns target cache for local/per process board.
        /// Returns workstation mode messaging board target cache.
        /// </summary>
        public static ITargetCache LocalMessageBoardTargetCache
        {
            get
            {
                lock (_myType)
                {
                    if (_localMessageBoardClientProxy == null)
                    {
                        VerboseTrace.WriteLine(null, "_localMessageBoardClientProxy is null;  creating");
                        _localMessageBoardClientProxy = new MessageBoardClientProxy(SharedConstants.WorkstationModeLocalMessageBoardUri, false, false);
                    }
                }
                // On first access, this builds a TargetCacheClientProxy that sends add and remove
                // notifications through the same channel that LocalMessageBoardChannel returns.
                return _localMessageBoardClientProxy.TargetCache;
            }
        }
        /// <summary>
        /// Returns workstation mode messaging board channel.
        /// </summary>
        public static IMessageChannel ServerMessageBoardChannel
        {
            get
            {
                lock (_myType)
                {
                    if (_serverMessageBoardClientProxy == null)
                    {
                        VerboseTrace.WriteLine(null, "_serverMessageBoardClientProxy is null;  creating");
                        // With returnAddress true, every outgoing message is wrapped in an
                        // envelope that carries the local host name.
                        _serverMessageBoardClientProxy = new MessageBoardClientProxy(Config.WorkstationModeServerMessageBoardUri, false, true);
                    }
                }
                return _serverMessageBoardClientProxy.MessageChannel;
            }
        }
        /// <summary>
        /// Returns network broadcast workstation mode messaging board channel.
        /// </summary>
        public static IMessageChannel NetworkBroadcastMessageBoardChannel
        {
            get
            {
                lock (_myType)
                {
                    if (_networkBroadcastMessageBoardClientProxy == null)
                    {
                        VerboseTrace.WriteLine(null, "_networkBroadcastMessageBoardClientProxy is null;  creating");
                        // With both flags set, the network broadcast request envelope is applied
                        // first, and the return address envelope wraps it as the outermost layer.
                        _networkBroadcastMessageBoardClientProxy = new MessageBoardClientProxy(Config.WorkstationModeNetworkBroadcastMessageBoardUri, true, true);
                    }
                }
                return _networkBroadcastMessageBoardClientProxy.MessageChannel;
            }
        }

        /// <summary>
        /// Returns current value for IsServerResponsive when using workstation mode.
        /// </summary>
        public static bool IsServerResponsive
        {
            get
            {
                lock (_myType)
                {
                    if (_serviceHostState == null)
                    {
                        VerboseTrace.WriteLine(null, "_serviceHostState is null;  creating");
                        // The remote reference is resolved once, and later reads go through the
                        // same reference.
                        _serviceHostState = (IServiceHostState)HostedObjectActivator.GetObject(typeof(IServiceHostState),
                                                                            Config.WorkstationModeServiceHostStateUri);
                    }
                }
                // The responsiveness value itself is not stored in this class; each read asks the
                // state object.
                return _serviceHostState.IsServerResponsive;
            }
        }

        // private members
        private static readonly object _myType = typeof(SystemMessageBoardFactory);
        /// <summary>
        /// These fields stay null until a getter needs them and are never reset, so each proxy
        /// lasts for the rest of the process.
        /// </summary>
        private static MessageBoardClientProxy _localMessageBoardClientProxy;
        private static MessageBoardClientProxy _serverMessageBoardClientProxy;
        private static MessageBoardClientProxy _networkBroadcastMessageBoardClientProxy;
        private static IServiceHostState _serviceHostState;
    }
}
