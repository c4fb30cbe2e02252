using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// A report function the engine provides, and where it may be used: field property,
    /// subtotal, grand total.
    /// </summary>
    public class BuiltInReportFunction : ReportFunction
    {
        /// <summary>Whether the function is offered in the given list (GetFunctions).</summary>
        public bool IsUsedIn(MelsaLor.Framework.Constants.ReportFunctionMode mode)
        {
            switch (mode)
            {
                case MelsaLor.Framework.Constants.ReportFunctionMode.SubTotal: return UseInSubTotal;
                case MelsaLor.Framework.Constants.ReportFunctionMode.GrandTotal: return UseInGrandTotal;
                default: return UseInFieldProperty;
            }
        }

        public bool UseInFieldProperty { get; set; }

        public bool UseInSubTotal { get; set; }

        public bool UseInGrandTotal { get; set; }
    }
}
