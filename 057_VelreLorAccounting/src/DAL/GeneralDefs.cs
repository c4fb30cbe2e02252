namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Holds shared flat-file values. BatchTypeValues starts at 1, so 0 is not a valid batch type.
    /// </summary>
    public class GeneralDefs
    {
        /// <summary>
        /// Enumeration of values for BATCHTYPE flat file
        /// field.
        /// </summary>
        public enum BatchTypeValues
        {
            /// <summary>
            /// Automatic batch type.
            /// </summary>
            Automatic = 1,
						
            /// <summary>
            /// Manual without totals.
            /// </summary>
            ManualWithoutTotals = 2,
						
            /// <summary>
            /// Manual with totals.
            /// </summary>
            ManualWithTotals = 3
        }
        
    }
}
