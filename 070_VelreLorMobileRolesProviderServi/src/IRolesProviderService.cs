/*
 * Declares the mobile permission queries for the current user: task names by category, all mobile
 * tasks, and a single-task check.
 */
using System.Collections.Generic;

namespace VelreLor.Mobile.RolesProviderService
{
    public interface IRolesProviderService
    {
        IList<string> GetTasksByCategoryForCurrentUser(string category);
        IList<string> GetAllMobileTasksForCurrentUser();
        bool AuthorizeForCurrentUser(string task);
    }
}
