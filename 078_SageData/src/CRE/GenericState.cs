/*
 * Base for the pattern states, which the builder links into one chain through their next-state
 * references. The default MatchChar takes any character without moving the thread. A state counts
 * as accepting only when it is flagged as final and the last character given to it was processed,
 * and Reset clears that processed flag between matches.
 */
using System.Runtime.InteropServices;

namespace Sage.Data.CRE
{
    internal class GenericState
    {
        protected bool _bAcceptState;

        protected GenericState _nextState;

        protected Machine _machine;

        protected bool _processed;

        public GenericState()
        {
            _processed = false;
            _bAcceptState = false;
        }

        public virtual void MatchChar(sbyte c, MachineThread currentThread)
        {
            _processed = true;
        }

        public void SetNextState(GenericState state)
        {
            _nextState = state;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsAcceptable()
        {
            return _processed && _bAcceptState;
        }

        public void SetAcceptable([MarshalAs(UnmanagedType.U1)] bool accept)
        {
            _bAcceptState = accept;
        }

        public virtual void Reset()
        {
            _processed = false;
        }

        public GenericState NextState()
        {
            return _nextState;
        }
    }
}
