using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using Sage.Diagnostics;

namespace Sage.Messaging
{
    /// <summary>
    /// A message board: delivers each message to the targets that its target cache holds for the
    /// message's id and to its universal targets, and returns their responses as a
    /// <see cref="MessageResponseCollection"/>. Published over .NET Remoting as an
    /// <see cref="IMessageChannel"/> (see <see cref="IRemoteObject"/>).
    /// </summary>
    [ComVisible(false)]
    public class MessageBoard : MarshalByRefObject, IMessageBoard, IMessageChannel, IRemoteObject
    {
        public string SendMessage(string xmlMsgTypeDescriptor, object argument)
        {
            MessageTypeDescriptor descriptor = new MessageTypeDescriptor(null);
            descriptor.Xml = xmlMsgTypeDescriptor;

            MessageResponseCollection responses = new MessageResponseCollection();
            object[] targets = _targetCache.GetTargets(descriptor.MessageId);
            if (targets.Length == 0 && descriptor.MustHaveTarget)
            {
                responses.Add(String.Empty, String.Format(CultureInfo.InvariantCulture, "No target for message '{0}'.", descriptor.MessageId), true);
            }
            foreach (object target in targets)
            {
                string targetId = target.ToString();
                try
                {
                    IMessageTargetWithReturn withReturn = target as IMessageTargetWithReturn;
                    if (withReturn != null)
                    {
                        responses.Add(targetId, withReturn.ReceiveMessage(xmlMsgTypeDescriptor, argument), false);
                    }
                    else
                    {
                        ((IMessageTarget)target).ReceiveMessage(xmlMsgTypeDescriptor, argument);
                        responses.Add(targetId, String.Empty, false);
                    }
                }
                catch (Exception e)
                {
                    ErrorTrace.WriteLine(this, "Target {0} failed on message {1}: {2}", targetId, descriptor.MessageId, e);
                    responses.Add(targetId, e.Message, true);
                }
            }
            return responses.Xml;
        }

        /// <summary>
        /// Delivers the message on a pool thread, then hands the responses to msgResponseSink when one is given.
        /// </summary>
        public void PostMessage(string xmlMsgTypeDescriptor, object argument, IPostMessageReturn msgResponseSink)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    string responses = SendMessage(xmlMsgTypeDescriptor, argument);
                    if (msgResponseSink != null)
                    {
                        msgResponseSink.MessageResponse = responses;
                    }
                }
                catch (Exception e)
                {
                    ErrorTrace.WriteLine(this, "Posted message failed: {0}", e);
                }
            });
        }

        /// <summary>
        /// No routing catalog is built here (its classes are not in this code): not implemented.
        /// </summary>
        public IRoutingCatalog RoutingCatalog
        {
            get { throw new NotImplementedException("MessageBoard.RoutingCatalog is not implemented."); }
            set { throw new NotImplementedException("MessageBoard.RoutingCatalog is not implemented."); }
        }

        /// <summary>
        /// Not implemented, as <see cref="RoutingCatalog"/>.
        /// </summary>
        public IRoutingCatalogPersist RoutingCatalogPersist
        {
            get { throw new NotImplementedException("MessageBoard.RoutingCatalogPersist is not implemented."); }
        }

        public ITargetCache TargetCache
        {
            get { return _targetCache; }
        }

        public IRemoteServerInfo RemoteServerInfo
        {
            get { return _remoteServerInfo; }
        }

        public MarshalByRefObject MarshalByRefObject
        {
            get { return this; }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Running targets by message id, and universal targets that get every message.
        /// </summary>
        private sealed class BoardTargetCache : MarshalByRefObject, ITargetCache
        {
            public void AddRunningTarget(string msgId, object target)
            {
                lock (_running)
                {
                    List<object> targets;
                    if (!_running.TryGetValue(msgId, out targets))
                    {
                        targets = new List<object>();
                        _running[msgId] = targets;
                    }
                    targets.Add(target);
                }
            }

            public void RemoveRunningTarget(string msgId, object target)
            {
                lock (_running)
                {
                    List<object> targets;
                    if (_running.TryGetValue(msgId, out targets))
                    {
                        targets.Remove(target);
                        if (targets.Count == 0)
                        {
                            _running.Remove(msgId);
                        }
                    }
                }
            }

            public void RemoveRunningTargets(string msgId)
            {
                lock (_running)
                {
                    _running.Remove(msgId);
                }
            }

            public void AddUniversalTarget(object target)
            {
                lock (_running)
                {
                    _universal.Add(target);
                }
            }

            public void RemoveUniversalTarget(object target)
            {
                lock (_running)
                {
                    _universal.Remove(target);
                }
            }

            public void RemoveUniversalTargets()
            {
                lock (_running)
                {
                    _universal.Clear();
                }
            }

            /// <summary>
            /// The running targets of the message id, then the universal targets.
            /// </summary>
            internal object[] GetTargets(string msgId)
            {
                lock (_running)
                {
                    List<object> all = new List<object>();
                    List<object> targets;
                    if (msgId != null && _running.TryGetValue(msgId, out targets))
                    {
                        all.AddRange(targets);
                    }
                    all.AddRange(_universal);
                    return all.ToArray();
                }
            }

            public override object InitializeLifetimeService()
            {
                return null;
            }

            private readonly Dictionary<string, List<object>> _running = new Dictionary<string, List<object>>();
            private readonly List<object> _universal = new List<object>();
        }

        private sealed class ServerInfo : MarshalByRefObject, IRemoteServerInfo
        {
            public string ServerName { get; set; } = Environment.MachineName;

            public override object InitializeLifetimeService()
            {
                return null;
            }
        }

        private readonly BoardTargetCache _targetCache = new BoardTargetCache();
        private readonly ServerInfo _remoteServerInfo = new ServerInfo();
    }
}
