using System;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Diagnostics;
using System.Globalization;
using Sage.Diagnostics;

namespace Sage.Messaging
{
    /// <summary>
    /// Client proxy for the target cache of a message board.
    /// </summary>
	[CLSCompliant(false)]
	[ComVisible(false)]
    internal sealed class TargetCacheClientProxy : ITargetCache
    {
        #region Construction

        /// <summary>
        /// CTOR
        /// </summary>
        public TargetCacheClientProxy(UrlBuilder urlBuilder, IMessageChannel messageChannel)
        {
            _urlBuilder = urlBuilder;
            // Called once per proxy. For LocalPipeUrlBuilder this only traces the pipe name, which
            // also makes it read and keep HostedObjectActivator.ProxyIpcServerChannelName.
            _urlBuilder.RegisterServerChannel();
            _messageChannel = messageChannel;
        }

        #endregion // Construction

        #region ITargetCache Members

        /// <summary>
        /// See ITargetCache interface for implementation details.
        /// </summary>
        void ITargetCache.AddRunningTarget(string msgId, object target)
        {
            // Locking the proxy serializes add and remove, including the remote notice each one
            // sends, so the per-id dictionaries are never changed by two callers at once.
            lock (this)
            {
                // A target that passes this check but is not a MarshalByRefObject becomes null in
                // the cast below. ValidateMbrTarget then rejects it with its own
                // ArgumentException.
                if (!(target is IMessageTargetWithReturn) && !(target is IMessageTarget))
                {
                    string message = "Target does not implement IMessageTargetWithReturn or IMessageTarget.";
                    throw new ArgumentException(message);
                }

                InternalTargets.Add(msgId, target as MarshalByRefObject);
            } // end lock
        }

        /// <summary>
        /// See ITargetCache interface for implementation details.
        /// </summary>
        void ITargetCache.RemoveRunningTargets(string msgId)
        {
            lock (this)
            {
                // Nothing happens, and nothing is sent, when no targets are registered for the
                // message id.
                InternalTargets.Remove(msgId);
            } // end lock
        }

        /// <summary>
        /// See ITargetCache interface for implementation details.
        /// </summary>
        void ITargetCache.RemoveRunningTarget(string msgId, object target)
        {
            lock (this)
            {

                InternalTargets.Remove(msgId, target as MarshalByRefObject);
            } // end lock
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        void ITargetCache.AddUniversalTarget(object target)
        {
            // Universal targets are not supported by this proxy; all three universal operations
            // throw NotImplementedException.
            ThrowNotImplementedException("AddUniversalTarget");
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        void ITargetCache.RemoveUniversalTarget(object target)
        {
            ThrowNotImplementedException("RemoveUniversalTarget");
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        void ITargetCache.RemoveUniversalTargets()
        {
            ThrowNotImplementedException("RemoveUniversalTargets");
        }

        #endregion // ITargetCache Members

        #region Private Members

        /// <summary>
        /// Private container for tracking targets.
        /// </summary>
        private class TargetContainer
        {
            /// <summary>
            /// False CTOR.
            /// </summary>
            private TargetContainer()
            {
            }

            /// <summary>
            /// CTOR
            /// </summary>
            public TargetContainer(UrlBuilder urlBuilder, IMessageChannel messageChannel)
            {
                _urlBuilder = urlBuilder;
                _msgDictionary = new ListDictionary();
                _messageChannel = messageChannel;
            }

            /// <summary>
            /// Add target to cache for specified message id.
            /// </summary>
            public void Add(string msgId, MarshalByRefObject realTarget)
            {
                // A null here means the caller's object was not a MarshalByRefObject, since the
                // container is only reached through an "as" cast.
                ValidateMbrTarget(realTarget);

                // Find dictionary of target instances for the message id; create
                // the dictionary if it does not exist.
                ListDictionary targets = _msgDictionary[msgId] as ListDictionary;
                if (targets == null)
                {
                    // Per-id dictionaries are created on demand and dropped again when their last
                    // target is removed.
                    targets = new ListDictionary();
                    _msgDictionary[msgId] = targets;
                }
                // Setup target uri for marshalling.
                string targetId = BuildTargetHashKey(realTarget);
                // Example: on machine WS01, process 4120, target hash 58225482 with msgId
                // "Orders.Saved", targetId is "WS01_4120_58225482" and uri is
                // "Orders.Saved_WS01_4120_58225482.rem".
                string uri = _urlBuilder.GetTargetUri(msgId, targetId);
                InfoTrace.WriteLine(this, "Marshalling target;  uri={0}", uri);
                // The target is marshalled before the add notice goes out, so it can be reached at
                // its url by the time other processes learn of it.
                RemotingServices.Marshal(realTarget, uri);

                // Notify other processes that this target is available.
                string qualfiedTypeName = string.Empty;
                // Checked in this order, so a target implementing both interfaces is announced as
                // IMessageTargetWithReturn.
                if (realTarget is IMessageTargetWithReturn)
                {
                    qualfiedTypeName = "Sage.Messaging.IMessageTargetWithReturn";
                }
                else if (realTarget is IMessageTarget)
                {
                    qualfiedTypeName = "Sage.Messaging.IMessageTarget";
                }
                // The entry is recorded only after marshalling and the notice succeed, so a
                // failure in either leaves the target out of this cache.
                SendMessage(SharedConstants.AddTargetCacheOperationTypeParamValue,
                            msgId,
                            targetId,
                            qualfiedTypeName);

                // Add uri for target to internal uri container.
                targets[targetId] = realTarget;
            }

            /// <summary>
            /// Remove target from cache for specified message id.
            /// </summary>
            public void Remove(string msgId, MarshalByRefObject realTarget)
            {
                ValidateMbrTarget(realTarget);

                // Find dictionary of target instances for the message id;
                ListDictionary targets = _msgDictionary[msgId] as ListDictionary;
                if (targets != null)
                {
                    // The key is rebuilt from the target's hash code. It matches the key from Add
                    // only while that hash code is unchanged and the call is in the same process.
                    string targetId = BuildTargetHashKey(realTarget);

                    // Cleanup and disconnect remote object.
                    if (realTarget != null)
                    {
                        string uri = _urlBuilder.GetTargetUri(msgId, targetId);
                        // Other processes are told of the removal before the object is
                        // disconnected, so the notice goes out while the target can still be
                        // reached.
                        InfoTrace.WriteLine(this, "Disconnecting target;  uri={0}", uri);

                        // Notify other processes that this target is no longer available.
                        SendMessage(SharedConstants.RemoveTargetCacheOperationTypeParamValue,
                                    msgId,
                                    targetId);

                        // Now, disconnect the object.
                        RemotingServices.Disconnect(realTarget);

                        // Remove target from target container.
                        targets.Remove(targetId);

                        // Remove target cache for message id when it is empty.
                        if (targets.Count == 0)
                        {
                            // Dropping the emptied dictionary keeps the per-id map holding only
                            // ids that still have targets.
                            _msgDictionary.Remove(msgId);
                        }
                    } // end if (realTarget != null)
                }
            }

            /// <summary>
            /// Remove all targets from cache for specified message id.
            /// </summary>
            public void Remove(string msgId)
            {
                // Find dictionary of target instances for the message id;
                ListDictionary targets = _msgDictionary[msgId] as ListDictionary;
                if (targets != null)
                {
                    // Cleanup and disconnect remote objects.
                    foreach (MarshalByRefObject target in targets.Values)
                    {
                        // Notify other processes that this target is no longer available.
                        string targetId = BuildTargetHashKey(target);
                        // Each target gets its own remove notice, with the same targetId that was
                        // sent when it was added.
                        SendMessage(SharedConstants.RemoveTargetCacheOperationTypeParamValue,
                                    msgId,
                                    targetId);

                        // Now, disconnect the object.
                        RemotingServices.Disconnect(target);
                    }
                    // Clean target dictionary and remove message cache for message id.
                    targets.Clear();
                    // Cleared after the loop rather than inside it, because removing entries from
                    // a ListDictionary while enumerating it throws InvalidOperationException.
                    _msgDictionary.Remove(msgId);

                }
            }

            /// <summary>
            /// Returns message channel for sending notifications to the local target cache.
            /// </summary>
            private IMessageChannel MessageChannel
            {
                get
                {
                    return _messageChannel;
                }
            }

            /// <summary>
            /// Build target id based on characteristics of the target.
            /// </summary>
            private static string BuildTargetHashKey(object target)
            {
                // There are too many hash code collisions with the new format.  Uses the machine name
                // to distinguish targets.
                return String.Format(CultureInfo.InvariantCulture, "{0}_{1}_{2}", Environment.MachineName, Process.GetCurrentProcess().Id, target.GetHashCode());
            }

            /// <summary>
            /// Validate that real target derives from MarshalByRefObject.
            /// Throws ArgumentException exception when target does not derive from MarshalByRefObject.
            /// </summary>
            private static void ValidateMbrTarget(MarshalByRefObject realTarget)
            {
                if (realTarget == null)
                {
                    string message = "Message target does not derive from MarshalByRefObject.";
                    // The message speaks of MarshalByRefObject because a null here comes from the
                    // "as" cast in the callers.
                    throw new ArgumentException(message);
                }
            }

            /// <summary>
            /// Notifies target cache for local message board.  Calls default SendMessage method.
            /// </summary>
            private void SendMessage(string operationType, string msgIdForTarget, string targetId)
            {
                // Removal notices carry no type name; an empty string keeps the parameter out of
                // the descriptor.
                SendMessage(operationType, msgIdForTarget, targetId, String.Empty);
            }

            /// <summary>
            /// Notifies target cache for local message board of newly registered target.
            /// This allows the target to be returned when a user searches specifically
            /// from the message board process to find targets.
            /// </summary>
            private void SendMessage(string operationType, string msgIdForTarget, string targetId, string qualifiedTypeName)
            {
                MessageTypeDescriptor mtd = new MessageTypeDescriptor(SharedConstants.TargetCacheMessageId);
                mtd[SharedConstants.TargetCacheOperationTypeParamName] = operationType;
                mtd[SharedConstants.TargetMsgIdParamName] = msgIdForTarget;
                mtd[SharedConstants.TargetIdParamName] = targetId;
                mtd[SharedConstants.UrlParamName] = _urlBuilder.GetTargetUrl(msgIdForTarget, targetId);
                // Both null and empty leave the parameter out.
                if (qualifiedTypeName != null &&
                    qualifiedTypeName.Length > 0)
                {
                    mtd[SharedConstants.QualifiedTypeNameParamName] = qualifiedTypeName;
                }

                InfoTrace.WriteLine(this, "Sending '{0}' for target at url='{1}' (msgIdForTarget='{2}' targetId='{3}')",
                    operationType,
                    mtd[SharedConstants.UrlParamName],
                    msgIdForTarget,
                    targetId);

                // Sent synchronously through the board's channel, so the notice gets that board's
                // envelopes. The reply is ignored, and any exception propagates out of Add or
                // Remove.
                MessageChannel.SendMessage(mtd.Xml, null);
            }

            // Private members
            private IMessageChannel _messageChannel;
            private UrlBuilder _urlBuilder;
            private ListDictionary _msgDictionary;
        }

        /// <summary>
        /// Returns target container.  Creates container first, as needed.
        /// </summary>
        private TargetContainer InternalTargets
        {
            get
            {
                if (_targets == null)
                {
                    // Only read inside lock(this) by the methods above, so the container is
                    // created once.
                    _targets = new TargetContainer(_urlBuilder, _messageChannel);
                }
                return _targets;
            }

        }

        /// <summary>
        /// Helper to setup NotImplementedException.
        /// </summary>
        private void ThrowNotImplementedException(string methodName)
        {
            string message = String.Format(CultureInfo.InvariantCulture, "{0}.{1} is not implemented.",
                this.GetType().FullName,
                methodName);
            throw new NotImplementedException(message);
        }

        #endregion // Private Members

        #region Private Members
        // private members
        private UrlBuilder _urlBuilder;
        private TargetContainer _targets;
        private IMessageChannel _messageChannel;
        #endregion // Private Members
    }

}
