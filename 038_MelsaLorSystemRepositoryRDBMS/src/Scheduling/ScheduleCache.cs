using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using MelsaLor.Framework.Interfaces;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Scheduling;
using Newtonsoft.Json;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// A schedule as the schedule cache holds it (ids as text).
    /// </summary>
    public class ScheduleCacheItem
    {
        public string ScheduleId { get; set; }
        public string UserId { get; set; }
        public string ReportId { get; set; }
        public string ReportPartId { get; set; }
    }

    /// <summary>
    /// A report as the report cache lists it.
    /// </summary>
    public class ReportCacheItem
    {
        public Guid? Report_ID { get; set; }
        public string Report_Name { get; set; }
    }

    /// <summary>
    /// A report that has a schedule, as GetListScheduledByUserReport lists it.
    /// </summary>
    public class ScheduledReportItem
    {
        public Guid Id { get; set; }
        public Guid ScheduleId { get; set; }
        public Guid User_ID { get; set; }
        public Guid? Report_ID { get; set; }
        public string ReportName { get; set; }
    }

    /// <summary>
    /// Which reports a report-cache lookup returns.
    /// </summary>
    public class ReportFilteringParams
    {
        public bool? IsPart { get; set; }
    }

    /// <summary>
    /// The schedules of each tenant, read from the Schedule table on first use and kept until a
    /// schedule of the tenant is removed.
    /// </summary>
    public class CacheRepository
    {
        private readonly ConcurrentDictionary<Guid, List<ScheduleCacheItem>> schedulesByTenant = new ConcurrentDictionary<Guid, List<ScheduleCacheItem>>();
        private readonly Func<List<Schedule>> loadSchedules;

        public CacheRepository(Func<List<Schedule>> loadSchedules)
        {
            this.loadSchedules = loadSchedules;
        }

        private List<ScheduleCacheItem> Schedules(ILiteTenantConfigurationAccessor tenantConfiguration)
        {
            return schedulesByTenant.GetOrAdd(tenantConfiguration?.TenantId ?? Guid.Empty, t => loadSchedules().Select(s => new ScheduleCacheItem
            {
                ScheduleId = s.Id.ToString(),
                UserId = s.UserId?.ToString(),
                ReportId = s.Report_ID?.ToString(),
                ReportPartId = s.ReportPart_ID?.ToString()
            }).ToList());
        }

        /// <summary>
        /// The cached schedules of the report, user and part given; a null id matches all.
        /// </summary>
        public Task<List<ScheduleCacheItem>> GetScheduleDatasAndUpdateAsync(Guid? reportId, Guid? userId, Guid? partId, ILiteTenantConfigurationAccessor tenantConfiguration, CacheHeaders headers)
        {
            return Task.FromResult(Schedules(tenantConfiguration).Where(s =>
                (reportId == null || s.ReportId == reportId.ToString())
                && (userId == null || s.UserId == userId.ToString())
                && (partId == null || s.ReportPartId == partId.ToString())).ToList());
        }

        /// <summary>
        /// Drops the tenant's cached schedules so the next read loads them again.
        /// </summary>
        public void RemoveReportScheduless(Guid scheduleId, Guid? partId, Guid userId, ILiteTenantConfigurationAccessor tenantConfiguration, CacheHeaders headers)
        {
            List<ScheduleCacheItem> removed;
            schedulesByTenant.TryRemove(tenantConfiguration?.TenantId ?? Guid.Empty, out removed);
        }
    }

    /// <summary>
    /// Schedule lookups by lists of ids.
    /// </summary>
    public static class CacheRepositoryExtensions
    {
        /// <summary>
        /// The cached schedules whose report is one of reportIds, id one of ids and user one of
        /// userIds; a null or empty list matches all.
        /// </summary>
        public static async Task<IList<ScheduleItem>> GetScheduleDatasAndUpdateAsync(this CacheRepository cache, IEnumerable<Guid?> reportIds, IEnumerable<Guid?> ids, IEnumerable<Guid?> userIds, ILiteTenantConfigurationAccessor tenantConfiguration, CacheHeaders headers)
        {
            Func<IEnumerable<Guid?>, string, bool> matches = (list, value) => list == null || !list.Any() || list.Any(g => g?.ToString() == value);
            var items = await cache.GetScheduleDatasAndUpdateAsync(null, null, null, tenantConfiguration, headers);
            return items.Where(s => matches(reportIds, s.ReportId) && matches(ids, s.ScheduleId) && matches(userIds, s.UserId))
                .Select(s => new ScheduleItem { Id = Guid.Parse(s.ScheduleId), UserId = ParseGuid(s.UserId), Report_ID = ParseGuid(s.ReportId) })
                .ToList();
        }

        private static Guid? ParseGuid(string value)
        {
            return string.IsNullOrEmpty(value) ? null : Guid.Parse(value);
        }
    }

    /// <summary>
    /// Turns cached schedules into the models of the schedule lists.
    /// </summary>
    public static class CommonRepository
    {
        public static ScheduleReportModel ConvertToScheduleReportModel(List<ScheduleCacheItem> items)
        {
            return new ScheduleReportModel { Schedules = ToScheduleItems(items) };
        }

        public static ScheduleUserModel ConvertToScheduleUserModel(List<ScheduleCacheItem> items)
        {
            return new ScheduleUserModel { Schedules = ToScheduleItems(items) };
        }

        private static List<ScheduleItem> ToScheduleItems(List<ScheduleCacheItem> items)
        {
            return items.GroupBy(s => s.ScheduleId).Select(g => g.First()).Select(s => new ScheduleItem
            {
                Id = Guid.Parse(s.ScheduleId),
                UserId = string.IsNullOrEmpty(s.UserId) ? null : Guid.Parse(s.UserId),
                Report_ID = string.IsNullOrEmpty(s.ReportId) ? null : Guid.Parse(s.ReportId)
            }).ToList();
        }
    }

    /// <summary>
    /// Reads the operators of a schedule group from their text; unknown text gives And / Equal.
    /// </summary>
    public static class TryParseExtensions
    {
        public static LogicalOperator TryParseLogical(string value)
        {
            LogicalOperator result;
            return Enum.TryParse(value, true, out result) ? result : LogicalOperator.And;
        }

        public static ConditionalOperator TryParseConditional(string value)
        {
            ConditionalOperator result;
            return Enum.TryParse(value, true, out result) ? result : ConditionalOperator.Equal;
        }
    }

    /// <summary>
    /// Turns schedule groups into criteria.
    /// </summary>
    public static class ReportDataService
    {
        public static ReportCriteriaModel TransformReportGroupModelToReportCriteriaModel(Guid? tenantId, List<ReportGroupModel> groups, ReportFilteringParams filter)
        {
            return new ReportCriteriaModel
            {
                TenantId = tenantId,
                Groups = groups.Where(g => filter.IsPart == null || g.IsPart == filter.IsPart).ToList()
            };
        }

        /// <summary>
        /// One condition per group with an id, on the schedule column the group names; the first
        /// group's operator joins them. Null when no group has an id.
        /// </summary>
        public static Criteria ToQueryCriteria(this ReportCriteriaModel model, Guid? tenantId, RDBMSSystemRepository repository)
        {
            var conditionals = model.Groups.Where(g => g.Id != null).Select(g => new Conditional
            {
                Field = g.Friendly == CriteriaSection.Owner ? "UserId" : g.IsPart ? "ReportPart_ID" : "Report_ID",
                Operator = g.ConditionalOperator,
                Value = g.Id
            }).ToList();
            if (conditionals.Count == 0)
            {
                return null;
            }
            return new Criteria { LogicalOperator = model.Groups[0].LogicalOperator, Conditionals = conditionals };
        }
    }

    /// <summary>
    /// Small helpers the schedule code calls on readers and lists.
    /// </summary>
    public static class ScheduleExtensions
    {
        /// <summary>
        /// Reads every row of the reader through map, then closes it.
        /// </summary>
        public static List<T> ReadList<T>(this IDataReader reader, Func<IDataReader, T> map)
        {
            var result = new List<T>();
            using (reader)
            {
                while (reader.Read())
                {
                    result.Add(map(reader));
                }
            }
            return result;
        }

        /// <summary>
        /// The column's value as T (null and DBNull give default; Guid columns read as text are parsed).
        /// </summary>
        public static T Get<T>(this IDataRecord record, string name)
        {
            var value = record[name];
            if (value == null || value == DBNull.Value)
            {
                return default(T);
            }
            if (typeof(T) == typeof(Guid) && !(value is Guid))
            {
                return (T)(object)Guid.Parse(value.ToString());
            }
            return (T)Convert.ChangeType(value, typeof(T));
        }

        public static string ToJson<T>(this List<T> items)
        {
            return JsonConvert.SerializeObject(items);
        }
    }

    /// <summary>
    /// New ids for stored rows.
    /// </summary>
    public static class GuidHelper
    {
        public static Guid GenerateNewGuid()
        {
            return Guid.NewGuid();
        }
    }
}
