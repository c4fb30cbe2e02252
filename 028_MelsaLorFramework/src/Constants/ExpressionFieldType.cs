namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Expression field types
    /// </summary>
    public enum ExpressionFieldType
    {
        /// <summary>
        /// [default]
        /// Calculated fields are being chosen to apply to report
        /// </summary>
        CalculatedField = 0,

        /// <summary>
        /// Custom html field
        /// </summary>
        HTML = 1,

        /// <summary>
        /// Aggregated field like Sum([[Order.Quantity]]), 
        /// included the aggregation of a conditional expression
        /// </summary>
        AggregatedField = 2,

        Calculated = CalculatedField,
        ReportPartHTML = HTML,
        GroupSummaryField = AggregatedField,
        ReportParameter = 3,
        Where = 4
    }
}
