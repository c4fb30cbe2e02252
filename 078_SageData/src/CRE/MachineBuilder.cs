/*
 * Turns a null-terminated LIKE-style pattern into a machine whose states form one forward-linked
 * chain, built left to right by linking each new state after the previous one.
 */
namespace Sage.Data.CRE
{
    internal class MachineBuilder
    {
        /// <summary>
        /// One state per pattern character: '%' any run of characters (a run of '%' is one state), '_' one
        /// character, anything else itself. The last state accepts.
        /// </summary>
        public unsafe Machine CreateMachine(sbyte* pattern)
        {
            Machine machine = new Machine();
            GenericState first = null;
            GenericState last = null;
            for (sbyte* p = pattern; *p != 0; p++)
            {
                GenericState state;
                if (*p == (sbyte)'%')
                {
                    // Consecutive '%' characters collapse into one state, so for "a%%_" the chain
                    // is CharState 'a', then ManyAnyState, then SingleAnyState.
                    if (last is ManyAnyState)
                        continue;
                    ManyAnyState manyAny = new ManyAnyState();
                    manyAny.Initialize(machine);
                    state = manyAny;
                }
                else if (*p == (sbyte)'_')
                {
                    SingleAnyState singleAny = new SingleAnyState();
                    singleAny.Initialize(machine);
                    state = singleAny;
                }
                else
                {
                    CharState charState = new CharState();
                    charState.Initialize(*p, machine);
                    state = charState;
                }

                // The first state created becomes the start; an empty pattern creates none, so the
                // start state handed to the machine is null.
                if (last == null)
                    first = state;
                else
                    last.SetNextState(state);
                last = state;
            }

            if (last != null)
                last.SetAcceptable(true);
            machine.SetInitialState(first);
            return machine;
        }
    }
}
