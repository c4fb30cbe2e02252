/*
 * Adds an expression string and the name of its data type to the preview parameters.
 */
namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportPartValidateExpressionParameter : ReportPartPreviewParameter
    {
        public string Expression { get; set; }

        public string TelteraDataType { get; set; }
    }
}
