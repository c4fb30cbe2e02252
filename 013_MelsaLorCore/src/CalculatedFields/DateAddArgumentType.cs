namespace MelsaLor.Core.CalculatedFields
{
    /// <summary>
    /// Positions of the arguments of DATEADD (datepart, number, expression).
    /// </summary>
    internal enum DateAddArgumentType
    {
        Interval = 0,
        Number = 1,
        Date = 2
    }
}
