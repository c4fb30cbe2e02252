/*
 * Declares only two fields and keeps GenericState's default MatchChar behaviour.
 */
namespace Sage.Data.CRE
{
    internal class RangeState : GenericState
    {
        private cc _charset;

        private int _length;
    }
}
