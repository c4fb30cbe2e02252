/*
 * Reserved user name for the root administrator, wrapped in dollar signs.
 */
namespace MelsaLor.Framework.Constants
{
    public static class PreDefineUsers
    {
        public const string RootAdmin = "$RootAdmin$";
    }
}
