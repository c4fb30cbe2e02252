namespace Sage.Diagnostics
{
    /// <summary>
    /// Records messages of a source in the application log (see <see cref="Log"/>).
    /// </summary>
    public static class EventLogger
    {
        public static void WriteMessage(string source, string message, MessageType type)
        {
            var data = string.IsNullOrEmpty(source) ? message : source + ": " + message;
            switch (type)
            {
                case MessageType.Error:
                    Log.Write(data, Log.Type.Error);
                    break;
                case MessageType.Warning:
                    Log.Write(data, Log.Type.Warning);
                    break;
                default:
                    Log.Write(data, Log.Type.Information);
                    break;
            }
        }
    }
}
