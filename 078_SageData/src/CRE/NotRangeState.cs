/*
 * Adds two private fields; MatchChar is inherited unchanged from GenericState.
 */
namespace Sage.Data.CRE
{
    internal class NotRangeState : GenericState
    {
        private cc _charset;

        private int _length;
    }
}
