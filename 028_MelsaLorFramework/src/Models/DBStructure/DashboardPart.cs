/*
 * Defines one dashboard part, including its layout, its report links and a free-form content
 * payload kept as JSON text. DashboardPartContent turns Content into a parsed object on read and
 * serialises any non-null object back to camelCase JSON on write. ComputeCode mirrors the
 * dashboard's scheme: it hashes ReportName and Title, then appends the codes of the non-deleted
 * report data sources, ordered by QuerySourceId. ResetId clears this part's identity and its link
 * to a dashboard, and also resets each filter's identity.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Framework.Models.DBStructure
{
    [Entity("TelteraDashboardPart")]
    public class DashboardPart : Entity
    {
        /// <summary>
        /// Type, Title and FilterDescription trim on read. ReportName and Content are returned
        /// exactly as stored.
        /// </summary>
        private Guid? dashboardId;
        private string type;
        private string reportName;
        private string title;
        private Guid? reportId;
        private Guid? reportPartId;
        private string content;
        private string filterDescription;
        private int? numberOfRecord;
        private int positionX;
        private int positionY;
        private int width;
        private int height;
        private object reportPartState;
        private List<DashboardPartFilterField> filters;
        private List<ReportDataSource> reportDataSources;

        /// <summary>
        /// Both lists start empty, so ResetId and ComputeCode work on a new part without null
        /// checks on these lists.
        /// </summary>
        public DashboardPart()
            : base()
        {
            Filters = new List<DashboardPartFilterField>();
            ReportDataSource = new List<ReportDataSource>();
        }

        [EntityMember]
        public Guid? DashboardId
        {
            get { return dashboardId; }
            set { dashboardId = value; }
        }

        public string ReportName
        {
            get { return reportName; }
            set { reportName = value; }
        }

        [EntityMember]
        public string Type
        {
            get { return type?.Trim(); }
            set { type = value; }
        }

        // An entity marked for deletion; compute codes skip it.
        [TelteraJsonIgnore]
        public bool Deleted => State == Constants.EntityState.Deleted;

        [EntityMember]
        public string Title
        {
            get { return title?.Trim(); }
            set { title = value; }
        }

        [EntityMember]
        public Guid? ReportId
        {
            get { return reportId; }
            set { reportId = value; }
        }

        [EntityMember]
        public Guid? ReportPartId
        {
            get { return reportPartId; }
            set { reportPartId = value; }
        }

        /// <summary>
        /// Content holds the raw JSON text that DashboardPartContent reads and writes.
        /// </summary>
        [EntityMember]
        [TelteraJsonIgnore]
        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        [EntityMember]
        public string FilterDescription
        {
            get { return filterDescription?.Trim(); }
            set { filterDescription = value; }
        }

        [EntityMember]
        public int? NumberOfRecord
        {
            get { return numberOfRecord; }
            set { numberOfRecord = value; }
        }

        [EntityMember]
        public int PositionX
        {
            get { return positionX; }
            set { positionX = value; }
        }

        [EntityMember]
        public int PositionY
        {
            get { return positionY; }
            set { positionY = value; }
        }

        [EntityMember]
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        [EntityMember]
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        public object ReportPartState
        {
            get
            {
                return reportPartState;
            }

            set
            {
                reportPartState = value;
            }
        }

        public List<DashboardPartFilterField> Filters
        {
            get
            {
                return filters;
            }

            set
            {
                filters = value;
            }
        }

        public List<ReportDataSource> ReportDataSource
        {
            get
            {
                return reportDataSources;
            }

            set
            {
                reportDataSources = value;
            }
        }

        /// <summary>
        /// These settings are shared by all parts and used only when writing content. They emit
        /// camelCase property names and UTC dates, so a property ChartType is written as
        /// "chartType".
        /// </summary>
        private static readonly JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings()
        {
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            ContractResolver = new CamelCasePropertyNamesContractResolver()
        };

        /// <summary>
        /// Each read parses Content afresh, so edits to the returned object are not saved until it
        /// is assigned back through this setter.
        /// </summary>
        public object DashboardPartContent
        {
            get
            {
                // A null Content yields null without calling the JSON parser.
                if (Content == null)
                {
                    return Content;
                }
                return JsonConvert.DeserializeObject<dynamic>(Content);
            }
            set
            {
                // Assigning null is ignored and leaves the previous Content in place, so this
                // property cannot clear the content.
                if (value == null)
                {
                    return;
                }
                Content = JsonConvert.SerializeObject(value, typeof(object), jsonSerializerSettings);
            }
        }

        /// <summary>
        /// The base identity is reset first. DashboardId becomes Guid.Empty rather than null, and
        /// each filter resets its own identity.
        /// </summary>
        public override void ResetId()
        {
            base.ResetId();
            DashboardId = Guid.Empty;
            if (Filters != null)
            {
                Filters.ForEach(x => { x.ResetId(); });
            }
        }

        /// <summary>
        /// This throws if ReportDataSource has been set to null. Deleted sources are skipped, and
        /// ordering by QuerySourceId keeps the code independent of list order.
        /// </summary>
        public string ComputeCode()
        {
            var computeCodes = new List<string>();
            foreach (var rds in ReportDataSource.Where(x => !x.Deleted).OrderBy(x => x.QuerySourceId))
            {
                computeCodes.Add(rds.ComputeCode());
            }
            // The name hash is followed by the source codes with no separator and hashed again. A
            // part with no live sources hashes its name hash alone.
            return FieldUtil.GetMd5Hash(string.Format("{0}{1}", GetComputeName(), string.Join("", computeCodes)), string.Empty);
        }

        /// <summary>
        /// ReportName and Title are joined without a separator, and a null value formats as empty.
        /// As a result, "AB" with "C" hashes the same as "A" with "BC".
        /// </summary>
        public string GetComputeName()
        {
            return FieldUtil.GetMd5Hash(string.Format("{0}{1}", ReportName, Title), string.Empty);
        }
        public const string ReportIdsSeperator = ",";
        public string BoundFilterKey { get; set; }
        public string BindingUIType { get; set; }
        public string ReportPartType { get; set; }
        public string ReportIds { get; set; }
        public Guid ReportPartIdentity { get; set; }
        public Guid ChartDrillDownDestinationReportId { get; set; }
        /// <summary>
        /// DrillDownHistory starts as an empty list, while ContextFunctions starts as null.
        /// </summary>
        public List<DrillDownHistoryItem> DrillDownHistory { get; set; } = new List<DrillDownHistoryItem>();
        public List<ContextFunction> ContextFunctions { get; set; }
        public int ZIndex { get; set; }
        public int SectionIndex { get; set; }
        public int Index { get; set; }
        public int OrderIndex { get; set; }
        public int RowIndex { get; set; }
        public bool EnableCacheData { get; set; }
    }
}
