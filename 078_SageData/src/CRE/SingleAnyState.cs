namespace Sage.Data.CRE
{
    /// <summary>
    /// Matches one character, then hands the following character to the next state.
    /// </summary>
    internal class SingleAnyState : GenericState
    {
        private bool _matched;

        public void Initialize(Machine machine)
        {
            _machine = machine;
            _matched = false;
        }

        /// <summary>
        /// _matched lives on the shared state, not on the thread, so it alternates across all
        /// threads passing through.
        /// </summary>
        public override void MatchChar(sbyte c, MachineThread currentThread)
        {
            if (!_matched)
            {
                _matched = true;
            }
            else
            {
                currentThread.SetNextState(_nextState);
                _nextState.MatchChar(c, currentThread);
                _matched = false;
            }
            _processed = true;
        }
    }
}
