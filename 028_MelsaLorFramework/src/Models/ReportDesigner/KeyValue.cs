using System.Collections.Generic;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// Represents a <see cref="KeyValue"/> besed on Dictionary<string, object>
    /// </summary>
    public class KeyValue : Dictionary<string, object>
    {
    }
}
