/*
 * Keeps target objects already running in this process in two sets: one keyed by message id and
 * one universal set. Each set is guarded by a lock on its own collection. The internal readers
 * return copies, so callers can iterate over them while other threads add or remove targets.
 * Because the class is a MarshalByRefObject, remote callers reach this same instance rather than a
 * copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sage.Messaging
{
    /// <summary>
    /// Target objects already running in this process: running targets receive the messages they
    /// were added for, universal targets receive every message.
    /// </summary>
    public class TargetCache : MarshalByRefObject, ITargetCache
    {
        private readonly Dictionary<string, List<object>> _running = new Dictionary<string, List<object>>();
        private readonly List<object> _universal = new List<object>();

        public void AddRunningTarget(string msgId, object target)
        {
            lock (_running)
            {
                List<object> targets;
                if (!_running.TryGetValue(msgId, out targets))
                {
                    // A message id gets its list on the first add. The same target can be added
                    // twice and is then held twice.
                    _running[msgId] = targets = new List<object>();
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
                    // List.Remove drops only the first occurrence, and a list that becomes empty
                    // stays in the dictionary.
                    targets.Remove(target);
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
            lock (_universal)
            {
                _universal.Add(target);
            }
        }

        public void RemoveUniversalTarget(object target)
        {
            lock (_universal)
            {
                _universal.Remove(target);
            }
        }

        public void RemoveUniversalTargets()
        {
            lock (_universal)
            {
                _universal.Clear();
            }
        }

        // Lives as long as the board that holds it.
        public override object InitializeLifetimeService()
        {
            // Returning null gives the object an infinite lease, so remoting never expires it on a
            // timer.
            return null;
        }

        internal IList<object> RunningTargets(string msgId)
        {
            lock (_running)
            {
                List<object> targets;
                // An unknown message id gives an empty list rather than null.
                return _running.TryGetValue(msgId, out targets) ? targets.ToList() : new List<object>();
            }
        }

        internal IList<object> UniversalTargets()
        {
            lock (_universal)
            {
                return _universal.ToList();
            }
        }
    }
}
