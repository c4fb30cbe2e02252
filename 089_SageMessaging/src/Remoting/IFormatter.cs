namespace Sage.Remoting
{
    /// <summary>
    /// Formats a configured text (such as an object's URI) for the running host.
    /// </summary>
    public interface IFormatter
    {
        string Format(string input);
    }
}
