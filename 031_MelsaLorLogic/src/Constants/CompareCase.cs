namespace MelsaLor.Logic
{
    /// <summary>
    /// How names are compared when two hierarchies are matched.
    /// </summary>
    public enum CompareCase
    {
        Sensitive
    }
}
