/*
 * Matches any run of characters: the owning thread stays here, and for each character a new thread
 * starts at the next state with that character already fed to it. Processed is always true, so a
 * trailing '%' accepts.
 */
namespace Sage.Data.CRE
{
    internal class ManyAnyState : GenericState
    {
        public void Initialize(Machine machine)
        {
            _machine = machine;
            _processed = true;
        }

        public override void MatchChar(sbyte c, MachineThread currentThread)
        {
            if (_nextState != null)
            {
                MachineThread machineThread = new MachineThread();
                machineThread.SetNextState(_nextState);
                _nextState.MatchChar(c, machineThread);
                _machine.AddThread(machineThread);
            }
            _processed = true;
        }

        public override void Reset()
        {
            _processed = true;
        }
    }
}
