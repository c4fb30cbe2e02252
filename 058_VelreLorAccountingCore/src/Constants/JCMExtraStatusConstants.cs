namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// This class is created by metadata-JobCost-ExtraTable-Status-EnumDecodeColumn-Code.
    /// </summary>
    public static class JCMExtraStatusConstants
    {
        /// <summary>
        /// "Unstarted" is lower case after the first letter, while the member name is UnStarted.
        /// </summary>
        public const string UnStarted = "Unstarted";
        public const string InProgress = "In progress";
        public const string Complete = "Complete";
    }
}
