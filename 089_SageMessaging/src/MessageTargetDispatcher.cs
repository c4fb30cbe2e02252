/*
 * Routes messages from one board to methods registered by name. Registrations are kept per message
 * id as lists of implementor and method-name pairs. The first registration for an id adds this
 * dispatcher to the board's running targets, and UnRegisterAll removes it for every id held.
 * ReceiveMessage reads the id from the descriptor xml and invokes each listed method with the
 * descriptor and the argument. The board must be set, by the constructor or MessageChannel, before
 * registering.
 */
using System;
using System.Collections;
using System.Reflection;

namespace Sage.Messaging
{
    /// <summary>
    /// Receives messages from one message board and calls the methods registered for their
    /// message ids, by name, on the objects that registered them. Registering makes this
    /// dispatcher a running target of the board for that message id.
    /// </summary>
    public sealed class MessageTargetDispatcher : IMessageTargetDispatcher, IMessageTarget, IDisposable
    {
        private readonly Hashtable _targets = Hashtable.Synchronized(new Hashtable());
        private IMessageBoard _channel;

        public MessageTargetDispatcher(IMessageBoard channel)
        {
            _channel = channel;
        }

        public IMessageBoard MessageChannel
        {
            set { _channel = value; }
        }

        public void RegisterMessageTargetDelegate(string msgId, object delegateImplementor, string methodName)
        {
            ArrayList targets = _targets[msgId] as ArrayList;
            if (targets == null)
            {
                // Only the first registration of an id creates its list and adds this dispatcher
                // as a running target; later ones just append.
                _targets[msgId] = targets = new ArrayList();
                _channel.TargetCache.AddRunningTarget(msgId, this);
            }
            // The same pair registered twice is called twice; Remove drops one occurrence, matched
            // by implementor and method name.
            targets.Add(new DictionaryEntry(delegateImplementor, methodName));
        }

        public void RegisterMessageTargetWithReturnDelegate(string msgId, object delegateImplementor, string methodName)
        {
            RegisterMessageTargetDelegate(msgId, delegateImplementor, methodName);
        }

        public void UnRegisterMessageTargetDelegate(string msgId, object delegateImplementor, string methodName)
        {
            ArrayList targets = _targets[msgId] as ArrayList;
            if (targets != null)
                targets.Remove(new DictionaryEntry(delegateImplementor, methodName));
        }

        public void UnRegisterMessageTargetWithReturnDelegate(string msgId, object delegateImplementor, string methodName)
        {
            UnRegisterMessageTargetDelegate(msgId, delegateImplementor, methodName);
        }

        public void UnRegisterAll()
        {
            foreach (string msgId in new ArrayList(_targets.Keys))
                _channel.TargetCache.RemoveRunningTarget(msgId, this);
            // The lists are cleared after the board's running-target entries are removed.
            _targets.Clear();
        }

        /// <summary>
        /// Calls each method registered for the message's id with the descriptor's xml and the argument.
        /// </summary>
        public void ReceiveMessage(string xmlTypeDescriptor, object argument)
        {
            ArrayList targets = _targets[new MessageTypeDescriptorReader(xmlTypeDescriptor).MessageId] as ArrayList;
            if (targets == null)
                return;
            // A snapshot is taken so a called method may register or unregister without breaking
            // this enumeration.
            foreach (DictionaryEntry target in targets.ToArray())
            {
                // The lookup uses the implementor's runtime type, public or not, and the method
                // must take the descriptor and the argument.
                MethodInfo method = target.Key.GetType().GetMethod((string)target.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method.Invoke(target.Key, new object[] { xmlTypeDescriptor, argument });
            }
        }

        public void Dispose()
        {
            if (_channel != null)
                UnRegisterAll();
        }
    }
}
