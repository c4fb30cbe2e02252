using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Exporting
{
    /// <summary>
    /// A text that is inserted during the data path export
    /// </summary>
    public class SeparatorText
    {
        /// <summary>
        /// The parameterless constructor lets serializers build the object before setting its
        /// properties.
        /// </summary>
        public SeparatorText()
        {           
        }

        /// <summary>
        /// All three values are stored as given, with no null checks and no copy of the record
        /// dictionary.
        /// </summary>
        public SeparatorText(string fieldAlias, object value, IDictionary<string, object> record)
        {
            FieldAlias = fieldAlias;
            Value = value;
            Record = record;
        }
        
        /// <summary>
        /// A field which its group value has changed
        /// </summary>
        public string FieldAlias { get; set; }
        
        /// <summary>
        /// The cell value on the line below the text to be inserted
        /// </summary>
        public object Value { get; set; }
        
        /// <summary>
        /// A data row (for apply some function base on data like {GrandTotal}
        /// </summary>
        public IDictionary<string, object> Record { get; set; }
    }
}
