/*
 * Declares checks for task permission and for app licensing of a user.
 */
namespace VelreLor.TimeEntryServices.Interfaces.Helper
{
    public interface IAuthorizationHelper
    {
        bool UserHasPermission (string task);
        bool UserIsLicensed(string app, string user);
    }
}
