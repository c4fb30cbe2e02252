using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// A report function the engine provides, and where it may be used: field property,
    /// subtotal, grand total.
    /// </summary>
    public class BuiltInReportFunction : ReportFunction
    {
        public bool UseInFieldProperty { get; set; }

        public bool UseInSubTotal { get; set; }

        public bool UseInGrandTotal { get; set; }
    }
}
