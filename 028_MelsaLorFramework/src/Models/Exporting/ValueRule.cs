namespace MelsaLor.Framework.Models.Exporting
{
    /// <summary>
    /// Value Rule containing the value of FieldNo1 which FormatRule applies to
    /// </summary>
    public class ValueRule : FormatRule
    {
        /// <summary>
        /// The formatting applies only when FieldNo1 equals this value. It is kept as a string for
        /// the match.
        /// </summary>
        public string Value { get; set; }
    }
}
