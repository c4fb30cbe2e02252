namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Data access definitions for the PJ Document data folder
    /// </summary>
    public class PJDocumentDefs
    {
        #region pj.mas Subrecord Numbers
        /// <summary>
        /// RFI subrecord number
        /// </summary>
        public const int RFIRecordNum = 4;

        /// <summary>
        /// RFI Custom Fields subrecord number
        /// </summary>
        public const int RFICustomFieldsRecordNum = 5;


        /// <summary>
        /// PJ Document Contact file number
        /// </summary>
        public const int DocumentContactRecordNum = 11;

        /// <summary>
        /// PJ Drawing file number
        /// </summary>
        public const int DrawingRecordNum = 17;

        /// <summary>
        /// PJ Change Request file number
        /// </summary>
        public const int ChangeRequestRecordNum = 18;

        /// <summary>
        /// PJ Change Request Detail file number
        /// </summary>
        public const int ChangeRequestDetailRecordNum = 19;

        /// <summary>
        /// PJ Addon file number
        /// </summary>
        public const int AddonRecordNum = 20;

        /// <summary>
        /// PJ Change Request Total file number
        /// </summary>
        public const int ChangeRequestTotalRecordNum = 21;

        /// <summary>
        /// PJ Change Order file number
        /// </summary>
        public const int ChangeOrderRecordNum = 22;

        /// <summary>
        /// Commitment Change Order file number
        /// </summary>
        public const int CommitmentChangeOrderRecordNum = 24;

        /// <summary>
        /// Commitment Change Order Detail file number
        /// </summary>
        public const int CommitmentChangeOrderDetailRecordNum = 25;


        #endregion //Data File Subrecord Numbers
    }
}
