/*
 * One match path through the state chain. Setting a null next state marks the thread done but
 * leaves its current state unchanged, so the machine can still test that last state for
 * acceptance.
 */
using System.Runtime.InteropServices;

namespace Sage.Data.CRE
{
    internal class MachineThread
    {
        private GenericState _currentState;

        private bool _done;

        public MachineThread()
        {
            _done = false;
        }

        public void SetNextState(GenericState state)
        {
            if (state == null)
            {
                _done = true;
            }
            else
            {
                _currentState = state;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsDone()
        {
            return _done;
        }

        public GenericState CurrentState()
        {
            return _currentState;
        }
    }
}
