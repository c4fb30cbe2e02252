namespace VelreLor.AccountingSQLRepositories.Repositories.Common
{
    using System;
    using System.Globalization;
    using VelreLor.AccountingCore.Interfaces.DataConnection;
    using Sage.PersistentStorage.Interfaces;
    using Sage.SQL;
    using Sage.SQL.Security;

    /// <summary>
    /// The SQL Repository to CRUD Task table
    /// </summary>
    public class SecurityTaskSQLRepository : SQLRepositoryBase, Interfaces.Repositories.Common.ISecurityTaskSQLRepository
    {
        /// <summary>
        /// Default constructor to conenct to the Database
        /// </summary>
        /// <param name="connection">The database connection coming from context</param>
        /// <param name="server">The server object passed on to the base repository.</param>
        public SecurityTaskSQLRepository(IConfigSQLConnection connection, IServer server) : base(connection, server)
        {
        }

        /// <summary>
        /// Create a Task for the given report and associate it with the Application Administrator role.
        /// </summary>
        /// <param name="transaction">The Transaction to execute with.</param>
        /// <param name="reportId">The report identifier</param>
        /// <param name="reportName">The report name</param>
        /// <returns>The created Task</returns>
        public Task CreateTaskForReport(Transaction transaction, Guid reportId, string reportName)
        {
            // The name is keyed by the report id rather than the report name, so two reports with
            // the same name still get distinct task names. The display name goes into the
            // description.
            var taskName = string.Format(CultureInfo.CurrentCulture, "MI > Report-{0}", reportId);
            var taskDesc = string.Format(CultureInfo.CurrentCulture, "Report-{0}", reportName);

            Task task = new Task()
            {
                Enabled = true,
                Source = "SQL",
                Name = taskName,
                Description = taskDesc,
            };

            // The task is saved before the association is made, because the association below
            // passes task._Id to the stored procedure.
            Task.Upsert(transaction, task);

            // Every report task is granted to this one role, which is looked up by its fixed name.
            Role role = Role.SelectOne_By_Name(transaction, "Application Administrator");

            // No tasks-by-user cache refresh runs on this path. Only the public association
            // methods refresh it.
            CreateTaskRoleAssociation(task, transaction, role);

            return task;
        }

        /// <summary>
        /// Remove Task-Role Association for given taskId
        /// </summary>
        /// <param name="taskId">The TaskId to remove</param>
        /// <param name="transaction">The Transaction to execute with.</param>
        public void RemoveTaskRoleAssociation(Guid taskId, Transaction transaction)
        {
            using (Command cmd = transaction.CreateCommand())
            {
                // Only the task id is passed, so every role linked to this task is affected, not
                // just one role.
                cmd.SetParameter("Task_Id", taskId);
                cmd.ExecuteStoredProcedure("[Security].[Role↔Tasks¦X]").Dispose();
            }

            // The refresh runs on the same transaction, so the cache update commits or rolls back
            // together with the association change.
            this.RefreshTasksByUserCache(transaction);
        }

        /// <summary>
        /// Create the bridge relation between Task and Role
        /// </summary>
        /// <param name="task">The Task to Insert to</param>
        /// <param name="roleId">The RoleId to upsert to Task</param>
        /// <param name="transaction">The Transaction to execute with.</param>
        public void CreateTaskRoleAssociation(Task task, Guid roleId, Transaction transaction)
        {
            // The role is loaded before the null check, so a role id that matches no row is
            // reported the same way as a null task.
            var role = Role.SelectOne_By_Id(transaction, roleId);

            if (role == null || task == null)
            {
                throw new ArgumentNullException(AccountingCore.Properties.ValidationMessages.NoValuePassed);
            }

            // The cache is refreshed after the link is written so that per-user task lists include
            // the new association.
            CreateTaskRoleAssociation(task, transaction, role);

            this.RefreshTasksByUserCache(transaction);
        }

        /// <summary>
        /// Get Task by Id
        /// </summary>
        /// <param name="taskId">The Task Guid</param>
        /// <param name="transaction">The Transaction to execute with.</param>
        /// <returns>The Task</returns>
        public Task GetTaskById(Guid taskId, Transaction transaction)
        {
            return Task.SelectOne_By_Id(transaction, taskId);
        }

        /// <summary>
        /// Refresh Tasks By User Cache.
        /// </summary>
        /// <param name="transaction">The Transaction to execute with.</param>
        public void RefreshTasksByUserCache(Transaction transaction)
        {
            using (Command cmd = transaction.CreateCommand())
            {
                // The returned result is disposed at once because the refresh produces nothing to
                // read.
                cmd.ExecuteStoredProcedure("[Security].[CacheRefresh:Tasks_By_User]").Dispose();
            }
        }

        /// <summary>
        /// Top level method to create Task-Role Association.
        /// </summary>
        /// <param name="task">The Task to Insert to</param>
        /// <param name="transaction">The Transaction to execute with.</param>
        /// <param name="role">The Role Data Transfer Object to Upsert to Task.</param>
        private static void CreateTaskRoleAssociation(Task task, Transaction transaction, Role role)
        {
            using (Command cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("Task_Id", task._Id);
                cmd.SetParameter("Role_Id", role._Id);
                // The result is disposed straight away, since nothing is read back from the
                // procedure.
                cmd.ExecuteStoredProcedure("[Security].[Role↔Tasks¦P]").Dispose();
            }
        }
    }
}
