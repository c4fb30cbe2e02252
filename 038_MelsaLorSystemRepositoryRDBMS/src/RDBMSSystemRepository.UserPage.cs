/*
 * Builds one page of user details for a tenant. Search criteria become query parameters and the
 * tenant id is added. A paged query then runs, and each row is mapped to a UserDetail with its
 * roles. The total comes from the first row's Total column, with a separate count query used when
 * that is zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using MelsaLor.SystemRepository;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Utility;
using MelsaLor.Framework.Models;
using System.ComponentModel.Composition;
using MelsaLor.RDBMS;
using MelsaLor.Framework.Models.Paging;
using Newtonsoft.Json;
using MelsaLor.Logging;
using MelsaLor.Framework.Models.Common;
using System.Data.SqlClient;
using System.Data.Common;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Constants;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region Users
        private PagedResult<List<UserDetail>> GetUserPage(UserPagedRequest request)
        {
            var lstResult = new List<UserDetail>();
            // Pre-filled with Total 0 so an empty page still returns the requested size, index and
            // an empty list.
            var result = new PagedResult<List<UserDetail>>
            {
                PageSize = request.PageSize,
                PageIndex = request.PageIndex,
                Result = lstResult,
                Total = 0
            };

            var parameters = GenerateUserSearchParameters(request.Criteria);
            // The tenant id is passed as a string, or null when the request has none.
            parameters.Add(DBColumns.User.TenantId, request.TenantId?.ToString());
            
            var query = Queries.GetUsers(request);

            var items = Query<dynamic>(query, WithPage(parameters, request), isTextCommand: true);
            if (!items.Any())
            {
                return result;
            }
            foreach (var item in items)
            {
                // Rows are dynamic, so the column names must match the members read here. Each row
                // makes its own GetRolesByUser call.
                lstResult.Add(
                    new UserDetail
                    {
                        Id = Guid.Parse(item.UserId.ToString()),
                        UserName = item.UserName,
                        EmailAddress = item.EmailAddress,
                        TenantId = item.TenantId,
                        FirstName = item.FirstName,
                        LastName = item.LastName,    
                        Roles = this.GetRolesByUser(Guid.Parse(item.UserId.ToString()))
                    });
            }

            var count = Convert.ToInt32(items.First().Total);
            if (count == 0)
            {
                // The count query gets the parameters without paging added.
                var totalQuery = Queries.GetTotalUser(request);
                var totalItem = Query<dynamic>(totalQuery, parameters, isTextCommand: true).FirstOrDefault();
                // No row yields a total of 0.
                count = totalItem != null ? Convert.ToInt32(totalItem.Total) : 0;
            }
            result.Result = lstResult;
            result.Total = count;

            return result;
        } 
        #endregion
    }
}
