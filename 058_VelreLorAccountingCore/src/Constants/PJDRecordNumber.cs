/*
 * Extends the partial PJConstants with record numbers for transmittal and RFI custom fields, using
 * the non-consecutive values 3 and 5.
 */
namespace VelreLor.AccountingCore.Constants
{
    #region PJD or PJ Document
    public static partial class PJConstants
    {
        #region Record Numbers
        public static class PJDRecordNumber
        {
            public const int PJ_Transmittal_CustomFields = 3;
            public const int PJ_RFI_CustomFields = 5;
        }
        #endregion 
    }
    #endregion
}
