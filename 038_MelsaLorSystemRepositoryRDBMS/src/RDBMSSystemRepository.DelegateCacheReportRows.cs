/*
 * Builds a Report from a dynamic row, such as one returned by a Dapper query, copying the plain
 * fields and turning each of the three Guid columns into a nullable Guid.
 */
using System;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Attributes;
using MelsaLor.Framework.Constants;
using Newtonsoft.Json;
using Dapper;
using System.Transactions;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using System.Data.SqlClient;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        [Serializable]
        private sealed partial class DelegateCache
        {
            internal Report ToReport(dynamic x)
            {
                var report = new Report();
                report.Id = x.Id;
                report.Name = x.Name;
                // The null test comes first so ToString is never called on a missing column;
                // Guid.Empty also becomes null, and text that is not a valid Guid makes Guid.Parse
                // throw a FormatException.
                report.CategoryId = x.CategoryId == null || Guid.Parse(x.CategoryId.ToString()) == Guid.Empty ? null : Guid.Parse(x.CategoryId.ToString());
                report.SubCategoryId = x.SubCategoryId == null || Guid.Parse(x.SubCategoryId.ToString()) == Guid.Empty ? null : Guid.Parse(x.SubCategoryId.ToString());
                report.CategoryName = x.CategoryName;
                report.SubCategoryName = x.SubCategoryName;
                // SourceId follows the same rule as the two category ids.
                report.SourceId = x.SourceId == null || Guid.Parse(x.SourceId.ToString()) == Guid.Empty ? null : Guid.Parse(x.SourceId.ToString());
                return report;
            }
        }
    }
}
