/*
 * Models one dashboard filter field as a stored entity. Its scalar values go through
 * [EntityMember] properties, and its nested filter list round-trips through JSON text. Each string
 * property keeps the raw value written and returns a trimmed copy on every read, so surrounding
 * whitespace never comes back out of a getter. FilterFields is a JSON view over
 * FilterFieldContent: writes serialize into it with camel-case names, and reads parse it again
 * each time. The members after ResetId carry no entity attributes and hold report-part,
 * data-source and current-filter data alongside the stored fields.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.DBStructure
{
    /// <summary>
    /// A dashboard filter field stored in the TelteraCommonFilterField entity. Its nested filter
    /// list is kept as JSON text in FilterFieldContent.
    /// </summary>
    [Entity("TelteraCommonFilterField")]
    public class CommonFilterField : Entity, IParamFilter
    {
        private string _name;
        private string _displayName;
        private string filterValue;
        private string operatorSetting;
        private string _dataType;
        private string _filterFieldContent;
        /// <summary>
        /// Shared by every instance for writing FilterFields. The camel-case resolver turns a
        /// property named FieldName into fieldName, and Local zone handling converts DateTime
        /// values to local time before they are written.
        /// </summary>
        private static readonly JsonSerializerSettings CamelJsonSettings
            = new JsonSerializerSettings
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Local,
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };

        public CommonFilterField() : base()
        {
        }

        [EntityMember]
        public string Name
        {
            get
            {
                // Null stays null. Otherwise a value set as "  Region " reads back as "Region",
                // while the backing field keeps the spaces.
                return _name != null ? _name.Trim() : null;
            }
            set
            {
                _name = value;
            }
        }

        [EntityMember]
        public string DisplayName
        {
            get
            {
                return _displayName != null ? _displayName.Trim() : null;
            }
            set
            {
                _displayName = value;
            }
        }

        [EntityMember]
        public string Value
        {
            get
            {
                return filterValue != null ? filterValue.Trim() : null;
            }
            set
            {
                filterValue = value;
            }
        }

        [EntityMember]
        public Guid? OperatorId { get; set; }

        [EntityMember]
        public string OperatorSetting
        {
            get
            {
                return operatorSetting != null ? operatorSetting.Trim() : null;
            }
            set
            {
                operatorSetting = value;
            }
        }

        [EntityMember]
        public string DataType
        {
            get
            {
                return _dataType != null ? _dataType.Trim() : null;
            }
            set
            {
                _dataType = value;
            }
        }

        [EntityMember]
        public Guid? DashboardId { get; set; }

        [EntityMember]
        public int Position { get; set; }

        /// <summary>
        /// Not sent in Teltera JSON. Clients see the parsed FilterFields list instead.
        /// </summary>
        [TelteraJsonIgnore]
        [EntityMember]
        public string FilterFieldContent
        {
            get
            {
                return _filterFieldContent != null ? _filterFieldContent.Trim() : null;
            }
            set
            {
                _filterFieldContent = value;
            }
        }



        public Boolean Cascading { get; set; }

        public String SortType { get; set; }

        /// <summary>
        /// The list is parsed on each read, so a caller who changes the returned list must assign
        /// it back for the change to reach FilterFieldContent.
        /// </summary>
        public List<Object> FilterFields
        {
            get
            {
                if (FilterFieldContent == null)
                {
                    return null;
                }

                // Deserialized with default settings, so JSON objects come back as Json.NET
                // JObject items with the camel-case keys that were written, not as their original
                // types.
                return JsonConvert.DeserializeObject<List<Object>>(FilterFieldContent);
            }
            set
            {
                // A null assignment is ignored, so FilterFields = null leaves the existing content
                // in place; only setting FilterFieldContent to null clears it.
                if (value == null)
                {
                    return;
                }

                FilterFieldContent = JsonConvert.SerializeObject(value, CamelJsonSettings);
            }
        }

        public override void ResetId()
        {
            base.ResetId();
            // Sets Guid.Empty rather than null after the base reset, so DashboardId.HasValue is
            // still true afterwards.
            this.DashboardId = Guid.Empty;
        }
        public Guid ReportPartIdentity { get; set; }
        public string PartId { get; set; }
        public string ParameterName { get; set; }
        public int SortOrder { get; set; }
        public int Index { get; set; }
        /// <summary>
        /// Both lists start empty, so callers can add to them without a null check.
        /// </summary>
        public List<CommonFilterReportPart> ReportPartIds { get; set; } = new List<CommonFilterReportPart>();
        public List<Guid> DataSourceIds { get; set; } = new List<Guid>();
        public object CurrentFilter { get; set; }
    }
}
