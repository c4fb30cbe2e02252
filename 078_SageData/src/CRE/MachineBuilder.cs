namespace Sage.Data.CRE
{
    /// <summary>
    /// Builds the state chain for a pattern.
    /// </summary>
    internal class MachineBuilder
    {
    }
}
