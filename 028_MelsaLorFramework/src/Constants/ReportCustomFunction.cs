namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Kinds of custom function a user-defined function starts as.
    /// </summary>
    public static class ReportCustomFunction
    {
        // A function written in the report formula language.
        public static Models.ReportCustomFunction.ReportCustomFunction DSL => new Models.ReportCustomFunction.ReportCustomFunction { Name = "DSL" };
    }
}
