using System;

namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Data constants, so if these display values were to change they would automatically be updated throughout the every case they are used differently.
    /// </summary>
    public class JCMCostCodeStatusConstants
    {
        /// <summary>
        /// Spelled "Unstarted" as one word, even though the member name splits it as UnStarted.
        /// </summary>
        public const String UnStarted = "Unstarted";
        public const String InProgress = "In progress";
        public const String Complete = "Complete";
    }
}
