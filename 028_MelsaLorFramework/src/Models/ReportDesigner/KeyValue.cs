using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// Represents a <see cref="KeyValue"/> besed on Dictionary<string, object>
    /// </summary>
    public class KeyValue : Dictionary<string, object>
    {
        // Values are read as dynamic, so callers index into the JSON objects they hold.
        public new dynamic this[string key]
        {
            get { return base[key]; }
            set { base[key] = value; }
        }
    }
}
