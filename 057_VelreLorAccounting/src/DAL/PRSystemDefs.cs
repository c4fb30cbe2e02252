namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Data access definitions for the PR System data folder
    /// </summary>
    /// <seealso cref="VelreLor.Accounting.Domain.IEmployee"/>
    public class PRSystemDefs
    {
        #region pr.sys Subrecord Numbers

        /// <summary>
        /// PR System ROE settings subrecord number
        /// </summary>
        public const int ROESettingsHeaderNum = 6;
        /// <summary>
        /// The AatrixGroup subrecord number
        /// </summary>
        public static int AatrixGroupRecordNum = 24;

        /// <summary>
        /// The AatrixGroupItem subrecord number
        /// </summary>
        public static int AatrixGroupItemRecordNum = 25;
        #endregion //Data File Subrecord Numbers

        #region Aatrix Defs

        #region Aatrix Subject Numbers
        /// <summary>
        /// Summary Level Subject Number
        /// </summary>
        public const int AXSUBJ_SUM = 1;

        /// <summary>
        /// Highest Level Subject Number
        /// </summary>
        public const int AXSUBJ_HIGHEST = 2;
        #endregion

        #region Aatrix Item Levels
        /// <summary>
        /// State Level Item Level
        /// </summary>
        public const int AILEVEL_STATE = 1;

        /// <summary>
        /// Local Level Item Level
        /// </summary>
        public const int AILEVEL_LOCAL = 2;
        #endregion

        #endregion

    }
}
