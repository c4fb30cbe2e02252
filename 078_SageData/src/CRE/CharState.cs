/*
 * A pattern state that accepts exactly one given character: on a match the thread moves to the
 * next state, otherwise the machine ends that thread and the state is marked unprocessed.
 */
namespace Sage.Data.CRE
{
    internal class CharState : GenericState
    {
        private sbyte _match;

        public void Initialize(sbyte match, Machine machine)
        {
            _machine = machine;
            _match = match;
        }

        public override void MatchChar(sbyte c, MachineThread currentThread)
        {
            if (_match == c)
            {
                currentThread.SetNextState(_nextState);
                _processed = true;
            }
            else
            {
                _machine.TerminateThread(currentThread);
                _processed = false;
            }
        }
    }
}
