namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Wrapper for enumerations.  Needed as a second level of abstraction due to
    /// generation tool issues
    /// </summary>
    public enum JCCostType
    {
        /// <summary>
        /// Zero is named Invalid, so an unset value reads as Invalid rather than a real cost type.
        /// </summary>
        Invalid = 0,
        Labor = 1,
        Material = 2,
        Subcontract = 3,
        Equipment = 4,
        Overhead = 5,
        Other = 6
    }
}
