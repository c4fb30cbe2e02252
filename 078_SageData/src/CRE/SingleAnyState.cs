/*
 * Matches exactly one character per thread, remembering which threads it has already seen.
 */
using System.Collections.Generic;

namespace Sage.Data.CRE
{
    internal class SingleAnyState : GenericState
    {
        private readonly HashSet<MachineThread> _matched = new HashSet<MachineThread>();

        public void Initialize(Machine machine)
        {
            _machine = machine;
            _matched.Clear();
        }

        /// <summary>
        /// _matched records, per thread, whether that thread has already consumed its one character.
        /// </summary>
        public override void MatchChar(sbyte c, MachineThread currentThread)
        {
            // The first character a thread brings is taken here; the second moves the thread to
            // the next state and feeds that character on, so for "_b" on "ab" the 'a' is taken and
            // the 'b' is checked by the next state.
            if (!_matched.Contains(currentThread))
            {
                _matched.Add(currentThread);
            }
            else
            {
                _matched.Remove(currentThread);
                currentThread.SetNextState(_nextState);
                _nextState.MatchChar(c, currentThread);
            }
            _processed = true;
        }

        public override void Reset()
        {
            _matched.Clear();
            base.Reset();
        }
    }
}
