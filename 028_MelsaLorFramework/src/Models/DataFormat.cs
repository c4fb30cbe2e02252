/*
 * DataFormat describes a display format for a field: a name, a format string, grouping by category
 * and sub-category, and the data types it applies to. Every string property stores the raw value
 * and trims it on read, so null stays null. FormatFunc holds the formatting delegate and is kept
 * out of both serializers. CustomId gives a stable key even before an Id is assigned.
 */
using System;
using System.Web.Script.Serialization;
using MelsaLor.Framework.Converters;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Utility;
using Newtonsoft.Json;

namespace MelsaLor.Framework.Models
{
    public class DataFormat
    {
        private Guid _id;
        /// <summary>
        /// The formatting delegate is set at runtime, and the TelteraJsonIgnore and ScriptIgnore
        /// attributes on FormatFunc keep it out of serialized output.
        /// </summary>
        private Func<dynamic, string> _formatFunc;
        private string _name;
        private string _format;
        private string _description;
        private string _category;
        private string _subcategory;
        private string _dataType;
        private string _groupBy;
        private string _formatDataType;

        public DataFormat() { }

        [JsonConverter(typeof(NullToDefaultConverter<Guid>))]
        [HashCodeMember]
        [IgnoreUpdate]
        public Guid Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        [TelteraJsonIgnore]
        [ScriptIgnore]
        public Func<dynamic, string> FormatFunc
        {
            get { return _formatFunc; }
            set { _formatFunc = value; }
        }

        public string Name
        {
            get { return _name == null ? null : _name.Trim(); }
            set { _name = value; }
        }

        public string Format
        {
            get { return _format == null ? null : _format.Trim(); }
            set { _format = value; }
        }

        public string Description
        {
            get { return _description == null ? null : _description.Trim(); }
            set { _description = value; }
        }

        public string Category
        {
            get { return _category == null ? null : _category.Trim(); }
            set { _category = value; }
        }

        public string SubCategory
        {
            get { return _subcategory == null ? null : _subcategory.Trim(); }
            set { _subcategory = value; }
        }

        public string DataType
        {
            get { return _dataType == null ? null : _dataType.Trim(); }
            set { _dataType = value; }
        }

        /// <summary>
        /// GroupBy reads its value through this private property, and ?.Trim() gives the same
        /// null-preserving trim that the other string properties use.
        /// </summary>
        private string groupBy
        {
            get { return _groupBy; }
            set { _groupBy = value; }
        }

        public string GroupBy
        {
            get { return groupBy?.Trim(); }
            set { groupBy = value; }
        }

        public string FormatDataType
        {
            get { return _formatDataType == null ? null : _formatDataType.Trim(); }
            set { _formatDataType = value; }
        }

        public int Position { get; set; }

        public bool AllowFilter { get; set; }

        public bool AllowFieldProperty { get; set; }

        public string CustomId
        {
            get
            {
                // When no Id is set, the name is the key, so an empty Id with Name "Currency"
                // gives "Currency". Otherwise the Guid's default string form is used.
                Guid guid = Id;
                if (guid == Guid.Empty)
                {
                    return Name;
                }
                return guid.ToString();
            }
        }
        
        public string JsFormatString { get; set; }
    
        /// <summary>
        /// The kind of format (GetReport picks the UI formats by it).
        /// </summary>
        public FormatType Type { get; set; }
    }
}
