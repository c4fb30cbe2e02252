namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// Represents a <see cref="ReportCalculatedFieldParameter"/>
    /// </summary>
    public class ReportCalculatedFieldParameter : ReportParameter
    {
        /// <summary>
        /// Gets or sets the calculated field.
        /// </summary>
        /// <value>
        /// The instance of the <see cref="QuerySourceField"/>.
        /// </value>
        public QuerySourceField CalculatedField { get; set; }
    }
}
