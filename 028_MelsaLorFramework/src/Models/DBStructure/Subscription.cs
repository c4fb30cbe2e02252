/*
 * Three entity classes, each mapped by an Entity attribute, with EntityMember marking the columns.
 * Subscription holds a subscription's schedule, delivery and recipient settings and owns lists of
 * per-field and common filter rows. Its string properties keep the raw assigned value and trim it
 * on each read. The recurrence pattern is stored as a JSON string and exposed as a dynamic object.
 * ResetId on a subscription cascades to its filter rows. TemporaryData stores a serialized object
 * string keyed by object, tenant and user ids.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.CustomAttributes;
using Newtonsoft.Json;
using MelsaLor.Logging;
using Newtonsoft.Json.Serialization;

namespace MelsaLor.Framework.Models.DBStructure
{
    [Entity("TelteraSubscription")]
    public class Subscription : Entity
    {
        /// <summary>How often the subscription runs, as its recurrence name.</summary>
        public string Frequency => RecurrenceType.ToString();
        /// <summary>
        /// Computed from IsScheduled on every read, so it has no setter or backing field.
        /// </summary>
        public string Status => IsScheduled ? "Scheduled" : "Unscheduled";
        public int? Version { get; set; }

        /// <summary>
        /// Backing fields keep exactly what was assigned, whitespace included, and null stays null
        /// because the getters use ?.Trim().
        /// </summary>
        private string _name;
        private string _schedule;
        private string _type;
        private string _timeZoneName;
        private string _timeZoneValue;
        private string _recurrencePatternValue;
        private string _deliveryType;
        private string _deliveryMethod;
        private string _exportFileType;
        private string _exportAttachmentType;
        private string _emailSubject;
        private string _emailBody;
        private string _filterValueSelection;
        private string _recipients;
        private string _lastSuccessfulRun;
        private string _nextScheduledRun;
        private string _reportingType;
        private string _additionalRecipients;
        private string _reportDashboardName;

        public Subscription()
        {
            // Both child lists start empty rather than null, so code can add filter rows at once.
            // IsEndless defaults to true, while EndDate and EndDateUtc stay null.
            SubscriptionFilterFields = new List<SubscriptionFilterField>();
            SubscriptionCommonFilterFields = new List<SubscriptionCommonFilterField>();
            IsEndless = true;
        }

        /// <summary>
        /// Shared by every instance and used only by the RecurrencePatternSetting setter. Dates are
        /// written as UTC and property names in camelCase, so an object with Interval = 2 is stored
        /// as {"interval":2}.
        /// </summary>
        private static readonly JsonSerializerSettings _jsonSerializerSettings = new JsonSerializerSettings()
        {
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            ContractResolver = new CamelCasePropertyNamesContractResolver()
        };

        #region Properties
        [EntityMember]
        public string Name
        {
            // Trimmed on read, so a stored "  Weekly report " comes back as "Weekly report".
            // Equality checks on these properties therefore ignore outer whitespace.
            get { return _name?.Trim(); }
            set { _name = value; }
        }

        [EntityMember]
        public string Schedule
        {
            get { return _schedule?.Trim(); }
            set { _schedule = value; }
        }

        [EntityMember]
        public string Type
        {
            get { return _type?.Trim(); }
            set { _type = value; }
        }

        [EntityMember]
        public string TimeZoneName
        {
            get { return _timeZoneName?.Trim(); }
            set { _timeZoneName = value; }
        }

        [EntityMember]
        public string TimeZoneValue
        {
            get { return _timeZoneValue?.Trim(); }
            set { _timeZoneValue = value; }
        }

        [EntityMember]
        public DateTime StartDate { get; set; }

        [EntityMember]
        public DateTime StartDateUtc { get; set; }

        [EntityMember]
        public DateTime StartTime { get; set; }

        [EntityMember]
        public SubscriptionRecurrentType RecurrenceType { get; set; }

        [EntityMember]
        public SubscriptionRecurrentPattern RecurrencePattern { get; set; }

        [TelteraJsonIgnore]
        [EntityMember]
        public string RecurrencePatternValue
        {
            // This raw JSON string is the stored form; RecurrencePatternSetting below is only a
            // parsed view of it.
            get { return _recurrencePatternValue?.Trim(); }
            set { _recurrencePatternValue = value; }
        }

        public dynamic RecurrencePatternSetting
        {
            get
            {
                // A null, empty or whitespace-only pattern reads as null instead of reaching the
                // JSON parser.
                if (string.IsNullOrWhiteSpace(RecurrencePatternValue))
                    return null;

                // With no target type, Newtonsoft returns a JToken such as a JObject, parsed
                // afresh on each read. Edits to the returned object are lost unless it is assigned
                // back through the setter.
                return JsonConvert.DeserializeObject(RecurrencePatternValue);
            }
            set
            {
                // Assigning null stores the text "null". The getter then parses that text back to
                // null.
                RecurrencePatternValue = JsonConvert.SerializeObject(value, _jsonSerializerSettings);
            }
        }

        [EntityMember]
        public bool IsEndless { get; set; }

        [EntityMember]
        public bool IsScheduled { get; set; }

        [EntityMember]
        public int Occurrence { get; set; }

        [EntityMember]
        public DateTime? EndDate { get; set; }

        [EntityMember]
        public DateTime? EndDateUtc { get; set; }

        [EntityMember]
        public string DeliveryType
        {
            get { return _deliveryType?.Trim(); }
            set { _deliveryType = value; }
        }

        [EntityMember]
        public string DeliveryMethod
        {
            get { return _deliveryMethod?.Trim(); }
            set { _deliveryMethod = value; }
        }

        [EntityMember]
        public string ExportFileType
        {
            get { return _exportFileType?.Trim(); }
            set { _exportFileType = value; }
        }

        [EntityMember]
        public string ExportAttachmentType
        {
            get { return _exportAttachmentType?.Trim(); }
            set { _exportAttachmentType = value; }
        }

        [EntityMember]
        public string EmailSubject
        {
            get { return _emailSubject?.Trim(); }
            set { _emailSubject = value; }
        }

        [EntityMember]
        public string EmailBody
        {
            get { return _emailBody?.Trim(); }
            set { _emailBody = value; }
        }

        [EntityMember]
        public Guid? ReportId { get; set; }

        public Guid? DraftId { get; set; }

        [EntityMember]
        public Guid? DashboardId { get; set; }

        [EntityMember]
        public string FilterValueSelection
        {
            get { return _filterValueSelection?.Trim(); }
            set { _filterValueSelection = value; }
        }

        [EntityMember]
        public string Recipients
        {
            get { return _recipients?.Trim(); }
            set { _recipients = value; }
        }

        [IgnoreUpdate]
        [EntityMember]
        public string LastSuccessfulRun
        {
            get { return _lastSuccessfulRun?.Trim(); }
            set { _lastSuccessfulRun = value; }
        }

        public DateTime? LastSuccessfulRunDate { get; set; }

        [EntityMember]
        public string NextScheduledRun
        {
            get { return _nextScheduledRun?.Trim(); }
            set { _nextScheduledRun = value; }
        }

        [EntityMember]
        public DateTime? NextScheduledRunDate { get; set; }

        [EntityMember]
        public bool IsSubscription { get; set; }

        /// <summary>The filter field each subscription filter value belongs to, by the value's id.</summary>
        public Dictionary<Guid, Guid> ParameterIdMap { get; set; }

        /// <summary>
        /// Builds a new map from the current SubscriptionFilterFields on each call, from row Id to
        /// FilterFieldId. It neither reads nor sets the ParameterIdMap property. A null list gives
        /// an empty map, and two rows with the same Id make ToDictionary throw ArgumentException.
        /// </summary>
        public Dictionary<Guid, Guid> GetParameterIdMap() =>
            System.Linq.Enumerable.ToDictionary(SubscriptionFilterFields ?? new List<SubscriptionFilterField>(), f => f.Id, f => f.FilterFieldId);

        [EntityMember]
        [IgnoreUpdate]
        public Guid? CreatedById { get; set; }

        public Guid? TenantId { get; set; }

        public bool IsStartDateAdjusted { get; set; }

        public List<SubscriptionFilterField> SubscriptionFilterFields { get; set; }

        public List<SubscriptionCommonFilterField> SubscriptionCommonFilterFields { get; set; }

        public string TempId { get; set; }

        public string ReportingType
        {
            get { return _reportingType?.Trim(); }
            set { _reportingType = value; }
        }

        public string AdditionalRecipients
        {
            get { return _additionalRecipients?.Trim(); }
            set { _additionalRecipients = value; }
        }

        public string ReportDashboardName
        {
            get { return _reportDashboardName?.Trim(); }
            set { _reportDashboardName = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Clears this entity's id through the base class and then each child row's id. The null
        /// checks are needed because the list setters accept null even though the constructor fills
        /// both lists.
        /// </summary>
        public override void ResetId()
        {
            base.ResetId();

            if(SubscriptionFilterFields != null)
            {
                SubscriptionFilterFields.ForEach(x => x.ResetId());
            }

            if (SubscriptionCommonFilterFields != null)
            {
                SubscriptionCommonFilterFields.ForEach(x => x.ResetId());
            }
        }

        #endregion

        /// <summary>Key of the daily pattern's every-weekday flag in RecurrencePatternSetting.</summary>
        public const string EachWeekdayText = "EachWeekday";

        /// <summary>Hourly and daily alerts are the alert subscriptions; every other recurrence is a schedule.</summary>
        public bool IsAlertSubscription => RecurrenceType == SubscriptionRecurrentType.AlertHourly || RecurrenceType == SubscriptionRecurrentType.AlertDaily;

        /// <summary>
        /// Any recurrence other than the two alert values, including the enum's default, counts as
        /// a schedule.
        /// </summary>
        public bool IsScheduleSubscription => !IsAlertSubscription;
        /// <summary>
        /// Compares the trimmed DeliveryType with the constant using ordinary case-sensitive string
        /// equality, so a null DeliveryType gives false.
        /// </summary>
        public bool EmailSubscription => DeliveryType == SubscriptionDeliveryType.Email;
        /// <summary>Role the subscription is delivered for; nothing in the code sets it yet.</summary>
        public Guid? RoleId { get; set; }
    }

    /// <summary>
    /// One stored filter condition of a subscription: a common filter field, an optional operator
    /// and its setting, and a value. SubscriptionId points back to the owning Subscription.
    /// </summary>
    [Entity("TelteraSubsCommonFilterField")]
    public class SubscriptionCommonFilterField : Entity
    {
        private string _value;
        private string _operatorSetting;

        [EntityMember]
        public Guid CommonFilterFieldId { get; set; }

        [EntityMember]
        public string Value
        {
            get { return _value?.Trim(); }
            set { _value = value; }
        }

        [EntityMember]
        public Guid? OperatorId { get; set; }

        [EntityMember]
        public string OperatorSetting
        {
            get { return _operatorSetting?.Trim(); }
            set { _operatorSetting = value; }
        }

        [EntityMember]
        public Guid SubscriptionId { get; set; }

        /// <summary>
        /// Position and CommonFilterField carry no EntityMember attribute. CommonFilterField holds
        /// the related field definition alongside the id stored in CommonFilterFieldId.
        /// </summary>
        public int Position { get; set; }

        public CommonFilterField CommonFilterField { get; set; }

        #region Methods

        public override void ResetId()
        {
            base.ResetId();

            // Besides its own id, the row loses its link to the parent by going back to
            // Guid.Empty. When Subscription.ResetId cascades here, the rows end up with neither
            // their own id nor a parent id.
            SubscriptionId = Guid.Empty;
        }

        #endregion
        /// <summary>
        /// Overwrites Value in place with the decryption of its trimmed current text, using the
        /// configured SystemConfiguration.PassPhrase. Value must hold text encrypted under that
        /// passphrase before the call, and holds the decrypted text afterward.
        /// </summary>
        public void DecryptRightSideValue()
        {
            Value = MelsaLor.Framework.Utility.PassphraseCipherExtension.Decrypt(Value, MelsaLor.Framework.SystemConfiguration.PassPhrase);
        }
    }

    /// <summary>
    /// A serialized object payload in ObjectData, identified by ObjectId and scoped by TenantId and
    /// UserId. Version carries no EntityMember attribute, unlike the other four properties.
    /// </summary>
    [Entity("TelteraTemporaryData")]
    public class TemporaryData : Entity
    {
        [EntityMember]
        public Guid ObjectId { get; set; }

        [EntityMember]
        public string ObjectData { get; set; }

        [EntityMember]
        public Guid TenantId { get; set; }

        [EntityMember]
        public Guid UserId { get; set; }
        public int? Version { get; set; }
    }
}
