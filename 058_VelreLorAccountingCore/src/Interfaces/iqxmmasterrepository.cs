/*
 * Security lookup contract covering users, activities, roles and companies. It answers whether a
 * user may perform an activity, given by name or by id, whether the user is an administrator, and
 * whether the user can reach a company at a path. It also resolves ids, names, roles and activity
 * hierarchies. Implementations are IDisposable, so callers should dispose them after use.
 */
using VelreLor.AccountingCore.Entities;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IQXMMasterRepository : IDisposable
    {
        bool AccessAllowed(string userName, string activity);
        bool AccessAllowedByActivityId(string userName, string activityId);
        bool IsUserAnAdministrator(string userName);
        bool CanUserCanAccessCompany(string userName, string companyName, string path);

        IDictionary<string, bool> RetrieveCompaniesUserCanAccess(string userName);
        string GetSecurityUserId(string userName);
        IList<SecurityActivityCategory> GetSecurityActivityHierarchyIds(string category);
        string GetActivityIdFromActivityCategoryId(string activityCategoryId);
        IEnumerable<string> GetRolesForActivity(string activityId);
        string GetActivityName(string activityId);
    }
}
