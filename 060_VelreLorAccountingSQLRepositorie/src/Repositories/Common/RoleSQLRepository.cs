using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingSQLRepositories.DataMappers;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using GeneratedORM = Sage.SQL.Security.Role;

namespace VelreLor.AccountingSQLRepositories.Repositories.Common
{
    /// <summary>
    /// Repository class for Security.Role Table SQL Operations
    /// </summary>
    public class RoleSQLRepository : SQLGlobalRepositoryBase, IRoleSQLRepository
    {
        /// <summary>
        /// Inits a new instance of <see cref="RoleSQLRepository"/> class with the information from given objects
        /// </summary>
        /// <param name="sQLConnection">SQL connections</param>
        /// <param name="server">Server</param>
        public RoleSQLRepository(IConfigSQLConnection sQLConnection, IServer server)
            : base(sQLConnection, server)
        {
        }

        /// <summary>
        /// Query the role list
        /// </summary>
        /// <param name="dto">Role List DTO</param>
        /// <returns>Lookup Response DTO</returns>
        public LookupResponse<SecurityRole> GetRoleList(RoleListDTO dto)
        {
            if (dto == null)
            {
                // A missing request is rejected before any query is built.
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            var whereTerms = new GeneratedORM.WhereTerms();
            if (!string.IsNullOrWhiteSpace(dto.ContainsText))
            {
                // Split on apostrophes: even-indexed pieces lie outside quotes and are split into
                // words, odd-indexed pieces lie inside quotes and stay whole. For example, "ab cd
                // 'ef gh' ij" gives ab, cd, "ef gh" and ij. An unmatched apostrophe makes the rest
                // of the text one phrase.
                var SplitByApostrophe = dto.ContainsText.Split('\'').Select(
                                (element, index) => index % 2 == 0
                                ? element.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                                : new string[] { element }).SelectMany(element => element).ToList();

                // The terms are ORed, so a role matches if its name contains any one word or
                // phrase.
                GeneratedORM.WhereTerms containsTextWhereTerms = new GeneratedORM.WhereTerms(DyadicOperator.Or);
                foreach (var containText in SplitByApostrophe)
                {
                    containsTextWhereTerms.Add(GeneratedORM.SQLColumns.Name.ToString(), ComparisonOperator.Contains, containText);
                }
                whereTerms.Add(containsTextWhereTerms);
            }

            // System roles are always excluded, with or without search text.
            whereTerms.Add(new GeneratedORM.WhereTerm(GeneratedORM.IndexedSQLColumns.SystemRole, ComparisonOperator.Equals, false));

            // A Take of 0 or above 1000 becomes 1000, so 0 and 1500 both give 1000 while 50 stays
            // 50.
            var take = dto.Take == 0 || dto.Take > 1000 ? 1000 : dto.Take;
            var orderBy = new GeneratedORM.OrderByTerms(dto.Skip, take);
            // Sorting by name gives Skip and Take a fixed order to page through.
            orderBy.Add(GeneratedORM.SQLColumns.Name, OrderByDirection.Ascending);
            var enhancedList = SelectList(whereTerms, orderBy);

            RoleDataMapper roleDataMapper = new RoleDataMapper();
            return roleDataMapper.Map(enhancedList);
        }

        /// <summary>
        /// Gets the list of roles based on TaskId
        /// </summary>
        /// <param name="taskId">task id</param>
        /// <returns>list of roles</returns>
        public IEnumerable<RoleDTO> GetByTaskId(Guid taskId)
        {
            // System roles are removed in memory after the query by task returns.
            return ExecuteInTransaction(transaction =>
                GeneratedORM.SelectListByTaskId(transaction, taskId).Where(a => !a.SystemRole).Select(a => new RoleDTO { Id = a._Id, Name = a.Name }).ToList());
        }

        /// <summary>
        /// Gets the list of Roles 
        /// </summary>
        /// <param name="whereTerms">The Where Terms instance</param>
        /// <param name="orderBy">The Order By Terms instance</param>
        /// <returns>A list of Role</returns>
        protected virtual GeneratedORM.EnhancedList SelectList(GeneratedORM.WhereTerms whereTerms, GeneratedORM.OrderByTerms orderBy)
        {
            return ExecuteInTransaction(transaction =>
                GeneratedORM.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms,
                    orderBy,
                    true,
                    new GeneratedORM.SubTable("[Security].[Role]")));
        }
    }
}
