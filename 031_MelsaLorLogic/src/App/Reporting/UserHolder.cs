// Stand-in for the holder of the user the hidden code hands to the system-admin checks: it holds none (null), so the checks fall back to the current user.
namespace App.Reporting
{
    internal static class UserHolder
    {
        internal static readonly MelsaLor.Framework.Models.DBStructure.User CurrentUser = null;
    }
}
