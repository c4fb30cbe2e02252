namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Data access definitions for the JC Master data folder
    /// </summary>
    public class JCMasterDefs
    {
        #region jc.mas Subrecord Numbers

        /// <summary>
        /// Processing controls subrecord number
        /// </summary>
        public const int JCProcessingControlsHeaderNum = 1;

        /// <summary>
        /// Cost controls subrecord number
        /// </summary>
        public const int JCCostControlsHeaderNum = 2;

        /// <summary>
        /// Job file subrecord number
        /// </summary>
        public const int JobRecordNum = 1;

        /// <summary>
        /// Job alternate key number for jobs by description
        /// </summary>
        public const int JobByDescriptionAlternateKey = 23;

        /// <summary>
        /// Metadata for Job data subrecords and associated fields
        /// </summary>
        public const string JCM_JOB_FIELDS_METADATA = "JCM_MASTER_JOB";

        /// <summary>
        /// Job status value for a closed job
        /// </summary>
        public const short JOB_STATUS_CLOSED = 3;

        /// <summary>
        /// Metadata for Extra data subrecords and associated fields
        /// </summary>
        public const string JCM_EXTRA_FIELDS_METADATA = "JCM_MASTER_EXTRA";

        /// <summary>
        /// Extra file subrecord number
        /// </summary>
        public const int ExtraRecordNum = 2;

        /// <summary>
        /// Category subrecord number
        /// </summary>
        public const int CategoryRecordNum = 4;

        /// <summary>
        /// Cost Code record number
        /// </summary>
        public const int CostCodeRecordNum = 3;

        /// <summary>
        /// Metadata for Cost Code data subrecords and associated fields
        /// </summary>
        public const string JCM_COST_CODE_FIELDS_METADATA = "JCM_MASTER_COST_CODE";

        /// <summary>
        /// Standard Cost Code record number
        /// </summary>
        public const int StandardCostCodeRecordNum = 16;

        /// <summary>
        /// Standard Category record number
        /// </summary>
        public const int StandardCategoryRecordNum = 17;

        /// <summary>
        /// Commitment File number
        /// </summary>
        public const int CommitmentRecordNum = 12;

        /// <summary>
        /// Commitment vendor/commitment alternate key number
        /// </summary>
        public const int CommitmentByVendorCommitmentAlternateKey = 2;

        /// <summary>
        /// Commitment item file number
        /// </summary>
        public const int CommitmentItemRecordNum = 13;

        /// <summary>
        /// Commitment item by job/commitment key
        /// </summary>
        public const int CommitmentItemByJobCommitmentAlternateKey = 30;

        /// <summary>
        /// Commitment item by commitment/job key
        /// </summary>
        public const int CommitmentItemByCommitmentJobAlternateKey = 38;

        /// <summary>
        /// Commitment Change Order file number
        /// </summary>
        public const int CommitmentCORecordNum = 14;

        /// <summary>
        /// Commitment Change Order Item file number
        /// </summary>
        public const int CommitmentCOItemRecordNum = 15;
        #region custom field data definitions
        /// <summary>
        /// Job fields custom header number
        /// </summary>
        public const int JCM_JOB_CUSTOM_FIELDS = 20;
        /// <summary>
        /// Cost code fields custom header number
        /// </summary>
        public const int JCM_COST_CODE_CUSTOM_FIELDS = 22;
        /// <summary>
        /// Category fields custom header number
        /// </summary>
        public const int JCM_CATEGORY_CUSTOM_FIELDS = 23;
        /// <summary>
        /// Extra fields custom header number
        /// </summary>
        public const int JCM_EXTRA_CUSTOM_FIELDS = 21;
        #endregion
        /// <summary>
        /// Lien WavierFileNumber
        /// </summary>
        public const int LienWaiverRecordNum = 30;

        /// <summary>
        /// CertifiedReportFileNumber
        /// </summary>
        public const int CertifiedReportRecordNum = 31;

        /// <summary>
        /// SecondaryVendorFileNumber
        /// </summary>
        public const int SecondaryVendorRecordNum = 33;

        /// <summary>
        /// QuickBill Organization Method value
        /// </summary>
        /// <remarks>This could just as well be 2,3,4,5 as the fundamental 
        /// element is that it isn't tracking Extras (like 0 and 1)</remarks>
        public const int QuickBill = 1;

        /// <summary>
        /// Account tracking method where extras are not tracked
        /// </summary>
        public const int JC_NOT_TRACKING_EXTRAS = 1;

        /// <summary>
        /// Account tracking method where extras are tracked
        /// </summary>
        public const int JC_TRACKING_EXTRAS = 2;

        #endregion //Data File Subrecord Numbers

        #region Lien Waiver and Compliance Tracking file numbers

        #region Lien Waiver file number alt keys
        /// <summary>
        /// LienWaiverByJobVendor(33) and LienWaiverByJobVendorReceived(43)  and LienWaiverByJobVendorVoided alternate key number
        /// </summary>
        public const int LienWaiverByJobVendor = 33;

        /// <summary>
        /// LienWaiverByJob(41) and LienWaiverByJobReceived(42) and LienWaiverByJobVoided alternate key number
        /// </summary>
        public const int LienWaiverByJob = 41;

        /// <summary>
        /// LienWaiverByJobReceived alternate key number
        /// </summary>
        public const int LienWaiverByJobReceived = 42;

        /// <summary>
        /// LienWaiverByJobVendorReceived alternate key number
        /// </summary>
        public const int LienWaiverByJobVendorReceived = 43;

        /// <summary>
        /// LienWaiverByJobVoided alternate key number
        /// </summary>
        public const int LienWaiverByJobVoided = 44;

        /// <summary>
        /// LienWaiverByJobVendorVoided alternate key number
        /// </summary>
        public const int LienWaiverByJobVendorVoided = 45;

        /// <summary>
        /// LienWaiverByVendorJobCommitmentType alternate key number
        /// </summary>
        public const int LienWaiverByVendorJobCommitmentType = 46;

        /// <summary>
        /// LienWaiverBySecondaryVendor alternate key number
        /// </summary>
        public const int LienWaiverBySecondaryVendor = 48;

        /// <summary>
        /// LienWaiverByPrimaryLienWaiver alternate key number
        /// </summary>
        public const int LienWaiverByPrimaryLienWaiverID = 50;

        #endregion // Lien Waiver file alt keys

        #region Certified Report file number alt keys

        /// <summary>
        /// CertifiedReportByJobVendorFinal alternate key number
        /// </summary>
        public const int CertifiedReportByJobVendorFinal = 35;

        /// <summary>
        /// CertifiedReportByJobVendorCompliant alternate key number
        /// </summary>
        public const int CertifiedReportByJobVendorCompliant = 36;

        /// <summary>
        /// CertifiedReportByJobCommitmentVednorCompliant alternate key number
        /// </summary>
        public const int CertifiedReportByJobCommitmentVendorCompliant = 37;

        /// <summary>
        /// CertifiedReportByJobCommitmentVendorSecondaryVendorFinal alternate key number
        /// </summary>
        public const int CertifiedReportByJobCommitmentVendorSecondaryVendorFinal = 40;

        /// <summary>
        /// CertifiedReportBySecondaryVendor alternate key number
        /// </summary>
        public const int CertifiedReportBySecondaryVendor = 49;

        /// <summary>
        /// CertifiedReportByJobCompliantVendor alternate key number
        /// </summary>
        public const int CertifiedReportByJobCompliantVendor = 51;

        /// <summary>
        /// CertifiedReportByPrimaryVendor alternate key number
        /// </summary>
        public const int CertifiedReportByPrimaryVendor = 52;

        /// <summary>
        /// CertifiedReportByCommitment alternate key number
        /// </summary>
        public const int CertifiedReportByCommitment = 54;

        #endregion // Certifie Report file alt keys

        #region Secondary Vendor file number alt keys
        /// <summary>
        /// SecondaryVendorByCommitment alternate key number
        /// </summary>
        public const int SecondaryVendorByCommitment = 39;

        /// <summary>
        /// SecondaryVendorByPrimaryVendor alternate key number
        /// </summary>
        public const int SecondaryVendorByPrimaryVendor = 47;

        #endregion // Secondary Vendor file alt keys

        #region JobMisc file number and alt keys
        /// <summary>
        /// JobMisc file number
        /// </summary>
        public const int JobMiscRecordNum = 32;

        /// <summary>
        /// JobMiscByJobVendor alternate key number
        /// </summary>
        public const int JobMiscByJobVendor = 34;

        /// <summary>
        /// JobMiscByPrimaryVendor alternate key number
        /// </summary>
        public const int JobMiscByPrimaryVendor = 53;
        #endregion // Job Misc file and alt keys

        #endregion //Lien Waiver and Compliance Tracking file numbers

        #region JCM_JOB file numbers
        /// <summary>
        /// Job file number
        /// </summary>
        public const int JCM_JOB_AJOB = 1;

        /// <summary>
        /// Extra file number
        /// </summary>
        public const int JCM_JOB_AEXTRA = 2;

        /// <summary>
        /// Cost code file number
        /// </summary>
        public const int JCM_JOB_APHASE = 3;

        /// <summary>
        /// Category file number
        /// </summary>
        public const int JCM_JOB_ACAT = 4;

        /// <summary>
        /// Billing file number
        /// </summary>
        public const int JCM_JOB_ABILL = 5;

        /// <summary>
        /// Change order file number
        /// </summary>
        public const int JCM_JOB_ACO = 6;

        /// <summary>
        /// Change order item file number
        /// </summary>
        public const int JCM_JOB_ACOITEM = 7;

        /// <summary>
        /// Change order item detail file number
        /// </summary>
        public const int JCM_JOB_ACOITEMDETAIL = 8;

        /// <summary>
        /// Commitment file number
        /// </summary>
        public const int JCM_JOB_ACMTMT = 9;

        /// <summary>
        /// Commitment item file number
        /// </summary>
        public const int JCM_JOB_ACMTMTITEM = 10;

        /// <summary>
        /// Commitment change order file number
        /// </summary>
        public const int JCM_JOB_ACMTMTCO = 11;

        /// <summary>
        /// Commitment change order item file number
        /// </summary>
        public const int JCM_JOB_ACMTMTCOITEM = 12;
        #endregion //JCM_JOB file numbers

    }
}
