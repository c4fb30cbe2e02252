/*
 * Holds the string key used to report a missing-permission error.
 */
namespace MelsaLor.Framework.Constants
{
    public class ErrorKey
    {
        public const string NoPermission = "NoPermission";
    }
}
