/*
 * Nancy binder that reads ReportExpressionParameter bodies through the shared EscapeBinder JSON
 * path.
 */
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.API.Fusion
{
    public class ReportExpressionParameterBinder : EscapeBinder<ReportExpressionParameter>
    {
        public ReportExpressionParameterBinder()
            : base()
        { }
    }
}
