namespace MelsaLor.Core
{
    /// <summary>
    /// Two values kept together, such as a left and a right row of a join.
    /// </summary>
    internal class Pair<TFirst, TSecond>
    {
        public Pair(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }

        public TFirst First { get; }

        public TSecond Second { get; }
    }
}
