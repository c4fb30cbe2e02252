using System;
using Sage.ServiceHost;

namespace Sage.Messaging
{
    /// <summary>
    /// Client proxy for a message board; provides its message channel and target cache.
    /// </summary>
    internal class MessageBoardClientProxy
    {
        /// <summary>
        /// CTOR
        /// </summary>
        public MessageBoardClientProxy(Uri uri, bool networkBroadcast, bool returnAddress)
        {
            _uri = uri;
            _networkBroadcast = networkBroadcast;
            _returnAddress = returnAddress;
        }

        /// <summary>
        /// Returns client proxy wrapper for IMessageBoardChannel.
        /// </summary>
        public IMessageChannel MessageChannel
        {
            get
            {
                if (_messageChannel == null)
                {
                    // Creating the proxy does not fetch the remote object. That happens on the
                    // first send or post, so connection errors show up there.
                    _messageChannel = new MessageChannelClientProxy(_uri, _networkBroadcast, _returnAddress);
                }
                return _messageChannel;
            }
        }

        /// <summary>
        /// Returns client proxy wrapper for ITargetCache.
        /// </summary>
        public ITargetCache TargetCache
        {
            get
            {
                if (_targetCache == null)
                {
                    // The target cache sends its add and remove notices through this board's own
                    // channel, so those notices get the same envelopes as ordinary messages. It
                    // always uses the local IPC pipe URL builder, whatever uri this board has.
                    _targetCache = new TargetCacheClientProxy(new LocalPipeUrlBuilder(), this.MessageChannel);
                }
                return _targetCache;
            }
        }

        // private members
        private  Uri _uri;
        private  IMessageChannel _messageChannel;
        private  ITargetCache _targetCache;
        private  bool _networkBroadcast;
        private  bool _returnAddress;
    }
}
