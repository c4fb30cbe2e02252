/*
 * Holds report version-history and scheduling settings as a persisted entity. The EntityMember
 * properties are the stored members, while ViewMisc and the four flags at the end are not marked.
 * The schedule lives as JSON text in RecurrentReportSettingData, and the RecurrentReportSetting
 * property converts between that text and an object on every access. NumOfArchivedVersionToKeep
 * starts at 0. The parsed default sits beside it for callers to apply.
 */
using System;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace MelsaLor.Framework.Models.Setting.ReportVersion
{
    /// <summary>
    /// Report version and schedule settings, stored under the entity name "TelteraReportSetting".
    /// </summary>
    [Entity("TelteraReportSetting")]
    public class ReportSetting : Entity
    {
        private bool _enforceVersionHistory;
        private int _numOfArchivedVersionToKeep;
        private bool _removeArchivedVersions;
        private bool _isScheduled;
        private string _localCategoryName;
        private string _globalCategoryName;
        /// <summary>
        /// Int32.Parse runs for each new instance and throws at construction if the constant is
        /// null or not an integer. The result is never copied into NumOfArchivedVersionToKeep.
        /// </summary>
        public readonly int NumOfArchivedVersionToKeepDefault = Int32.Parse(Constant.ReportVersion.MaximumNumberOfHistoryVersion);
        private string _recurrentReportSettingData;

        public ReportSetting()
        {
        }

        /// <summary>
        /// What users may do with reports in global categories.
        /// </summary>
        public ReportViewMiscSetting ViewMisc { get; set; } = new ReportViewMiscSetting();

        /// <summary>
        /// Plain holder of three flags, all false until set. ViewMisc starts with a fresh instance,
        /// so reading these flags never meets a null parent.
        /// </summary>
        public class ReportViewMiscSetting
        {
            public bool AllowCreateReport { get; set; }
            public bool OverrideReportTemplate { get; set; }
            public bool OverrideReportCategory { get; set; }
        }

        /// <summary>
        /// Static and shared by every instance. It is used only when writing the schedule, so dates
        /// are written as UTC and names camel-cased, while reading uses JsonConvert defaults.
        /// </summary>
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            ContractResolver = new CamelCasePropertyNamesContractResolver()
        };

        [EntityMember]
        public bool EnforceVersionHistory
        {
            get { return _enforceVersionHistory; }
            set { _enforceVersionHistory = value; }
        }

        [EntityMember]
        public int NumOfArchivedVersionToKeep
        {
            get { return _numOfArchivedVersionToKeep; }
            set { _numOfArchivedVersionToKeep = value; }
        }

        [EntityMember]
        public bool RemoveArchivedVersions
        {
            get { return _removeArchivedVersions; }
            set { _removeArchivedVersions = value; }
        }
        [EntityMember]
        public bool IsScheduled
        {
            get { return _isScheduled; }
            set { _isScheduled = value; }
        }

        [EntityMember]
        public string LocalCategoryName
        {
            get { return _localCategoryName; }
            set { _localCategoryName = value; }
        }

        [EntityMember]
        public string GlobalCategoryName
        {
            get { return _globalCategoryName; }
            set { _globalCategoryName = value; }
        }
        [EntityMember]
        [TelteraJsonIgnore]
        public string RecurrentReportSettingData
        {
            get { return _recurrentReportSettingData; }
            set { _recurrentReportSettingData = value; }
        }

        /// <summary>
        /// Each get parses the stored text anew, so edits to the returned object are lost unless it
        /// is assigned back.
        /// </summary>
        public RecurrentReportSetting RecurrentReportSetting
        {
            get
            {
                // Null, empty or whitespace text yields null instead of a parse attempt.
                if (string.IsNullOrWhiteSpace(RecurrentReportSettingData)) return null;
                return JsonConvert.DeserializeObject<RecurrentReportSetting>(RecurrentReportSettingData);
            }
            set
            {
                // Assigning null leaves RecurrentReportSettingData unchanged, so the schedule text
                // can be cleared only through that string property.
                if (value == null) return;
                RecurrentReportSettingData = JsonConvert.SerializeObject(value, SerializerSettings);
            }
        }
        /// <summary>
        /// These four flags carry no EntityMember attribute, unlike the members above them.
        /// </summary>
        public bool Deleted { get; set; }
        public bool Inserted { get; set; }
        public bool GlobalCategory { get; set; }
        public bool LocalCategory { get; set; }
    }
}
