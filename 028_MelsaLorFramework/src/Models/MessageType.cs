namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// The kind of a message recorded in ModelErrors.
    /// </summary>
    public enum MessageType
    {
        Error,
        Warning,
        Information,
        System
    }
}
