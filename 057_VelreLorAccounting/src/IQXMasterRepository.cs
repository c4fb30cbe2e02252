/*
 * Counts users and roles, and fetches a stored password hash by Windows user.
 */
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting
{
    public interface IQXMasterRepository
    {
        int GetUserCount();

        int GetRoleCount();

        string GetUserPasswordHash(string windowsUser);
    }
}
