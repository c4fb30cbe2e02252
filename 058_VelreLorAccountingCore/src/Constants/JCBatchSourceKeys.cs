namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// The source of a JC batch that PJ builds (JC posting takes sources 01, 05 or 07).
    /// </summary>
    public enum JCBatchSourceKeys
    {
        ChangeManagement = 5,
        FieldReports = 7
    }
}
