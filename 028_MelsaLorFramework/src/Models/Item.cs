using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// A selectable entry, such as a filter value, carrying both its stored key and its display
    /// text.
    /// </summary>
    public class Item
    {
        public Item()
        {
        }

        /// <summary>
        /// An item from a text (key and display text alike) or from a row whose Id and Name
        /// give the key and the display text.
        /// </summary>
        public Item(object source)
        {
            var row = source as IDictionary<string, object>;
            if (row == null)
            {
                key = value = source == null ? null : source.ToString();
                return;
            }
            object id, name;
            row.TryGetValue("Id", out id);
            row.TryGetValue("Name", out name);
            key = id == null ? null : id.ToString();
            value = name == null ? key : name.ToString();
        }

        /// <summary>Free text shown with the item.</summary>
        public string Note { get; set; }

        public object Tag { get; set; }

        private string key;
        /// <summary>
        /// Key selected, for now this will be mapped with id from DB
        /// </summary>
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        private string value;
        /// <summary>
        /// Item display text
        /// </summary>
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        private string originalValue;
        /// <summary>
        /// For stored procedure multi params
        /// </summary>
        public string OriginalValue
        {
            get { return originalValue; }
            set { originalValue = value; }
        }

        private string dataFormat;
        public string DataFormat
        {
            get { return dataFormat; }
            set { dataFormat = value; }
        }

        private string intimePeriodType;
        /// <summary>
        /// [Month]/[Year] Year to dates
        /// </summary>
        public string IntimePeriodType
        {
            get { return intimePeriodType; }
            set { intimePeriodType = value; }
        }

        /// <summary>
        /// Pairs with IntimePeriodType to give the number of months or years back for a
        /// period-to-date range.
        /// </summary>
        private long valueInTimePeriod;
        /// <summary>
        /// Past Duratoin to check [n] M/Y To Date
        /// </summary>
        public long ValueInTimePeriod
        {
            get { return valueInTimePeriod; }
            set { valueInTimePeriod = value; }
        }

        /// <summary>
        /// Null when no function applies to this item.
        /// </summary>
        private Guid? function;
        public Guid? Function
        {
            get { return function; }
            set { function = value; }
        }
        public string Category { get; set; }
    }
}
