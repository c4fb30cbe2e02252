namespace Sage.Diagnostics
{
    /// <summary>
    /// The severity of a message written by <see cref="EventLogger"/>.
    /// </summary>
    public enum MessageType
    {
        Error,
        Warning,
        Information
    }
}
