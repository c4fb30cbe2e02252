/*
 * Creates and reads security tasks for reports and links them to roles, with every method taking
 * the caller's Transaction so that its work joins that transaction.
 */
using Sage.SQL;
using System;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common
{
    public interface ISecurityTaskSQLRepository
    {
        /// <summary>
        /// The returned task is the input that CreateTaskRoleAssociation expects.
        /// </summary>
        Sage.SQL.Security.Task CreateTaskForReport(Transaction transaction, Guid reportId, string reportName);
        void RemoveTaskRoleAssociation(Guid taskId, Transaction transaction);
        void CreateTaskRoleAssociation(Sage.SQL.Security.Task task, Guid roleId, Transaction transaction);
        Sage.SQL.Security.Task GetTaskById(Guid taskId, Transaction transaction);
        void RefreshTasksByUserCache(Transaction transaction);
    }
}
