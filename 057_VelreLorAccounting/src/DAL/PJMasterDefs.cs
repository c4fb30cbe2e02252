namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Data access definitions for the PJ Master data folder
    /// </summary>
    public class PJMasterDefs
    {
        #region pj.mas Subrecord Numbers

        /// <summary>
        /// PJMaster settings subrecord number
        /// </summary>
        public const int PJMasterSettingsHeaderNum = 1;

        /// <summary>
        /// Project file subrecord number
        /// </summary>
        public const int PJM_JOB_AJOB = 1;
        #endregion //Data File Subrecord Numbers
    }
}
