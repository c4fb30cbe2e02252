namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Values of the customer record's status (CSTATUS). Like the other status codes of these files
    /// (JCM_Status, ARStatus.StatusValues, ARActivity.ActivityStatusValues) they start at 1.
    /// </summary>
    public enum ARMRecordStatusCodes
    {
        ActiveRecord = 1
    }
}
