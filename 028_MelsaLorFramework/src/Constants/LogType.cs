/*
 * Log entry severity, from Info (0) to Error (2).
 */
namespace MelsaLor.Framework.Constants
{
    public enum LogType
    {
        Info = 0,
        Warning = 1,
        Error = 2
    }
}
