namespace VelreLor.AccountingSQLRepositories.Repositories.Common
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Interfaces.DataConnection;
    using Sage.GeneratedORM.Common;
    using Sage.PersistentStorage.Interfaces;
    using Sage.SQL;
    using SQL = Sage.SQL;
    using Sage.SQL.Security;
    using System;

    /// <summary>
    /// The SQL Repository for the Binder Linked user favorite report
    /// </summary>
    public class UserFavoriteReportSQLRepository : SQLRepositoryBase, Interfaces.Repositories.Common.IUserFavoriteReportSQLRepository
    {
        /// <summary>
        /// Default constructor to conenct to the Database
        /// </summary>
        /// <param name="connection">The database connection coming from context</param>
        /// <param name="server">The server object passed on to the base repository.</param>
        public UserFavoriteReportSQLRepository(IConfigSQLConnection connection, IServer server) : base(connection, server)
        {
        }

        /// <summary>
        /// Insert the user favorite report
        /// </summary>
        /// <param name="dto">UserFavoriteReportDTO</param>
        /// <returns>The user favorite report DTO</returns>
        public UserFavoriteReportDTO Create(UserFavoriteReportDTO dto)
        {
            return this.ExecuteInTransaction(transaction =>
            {
                // ReportId is nullable, so calling .Value throws InvalidOperationException when it
                // has no value.
                Report report = Report.SelectOne_By_Id(transaction, dto.ReportId.Value);
                var currentUser = SQL.Security.User.Select_CurrentUser(transaction);

                // The favourite is always recorded for the current user, never for a user named in
                // the DTO. The DTO is returned unchanged.
                report.Favorite.Add(currentUser);
                Report.Upsert(transaction, report);

                return dto;
            });
        }

        /// <summary>
        /// Delete the user favorite report
        /// </summary>
        /// <param name="dto">UserFavoriteReportDTO</param>
        public void Delete(UserFavoriteReportDTO dto)
        {
            this.ExecuteInTransaction(transaction =>
            {
                var user = SQL.Security.User.Select_CurrentUser(transaction);
                // Only the current user's link is removed, so other users' favourites for the same
                // report are left intact.
                this.RemoveReportFavoriteAssociation(dto.ReportId.Value, user._Id, transaction);

                return true;
            });
        }

        /// <summary>
        /// Remove Report-Favorite Association for given reportId
        /// </summary>
        /// <param name="reportId">The ReportId to remove</param>
        /// <param name="userId">The UserId to remove</param>
        /// <param name="transaction">The Transaction to execute with.</param>
        private void RemoveReportFavoriteAssociation(Guid reportId, Guid userId, Transaction transaction)
        {
            using (Command cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("Report_Id", reportId);
                cmd.SetParameter("User_Id", userId);
                // The procedure result is disposed straight away, since nothing is read from it.
                cmd.ExecuteStoredProcedure("[Common].[Report↔Favorite¦X]").Dispose();
            }
        }
    }
}
