namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// The source of a JC batch that PJ change management builds (JC posting takes sources 01, 05 or 07).
    /// </summary>
    public enum PJBatchSourceKeys
    {
        BillingChangeManagementEvents = 1,
        GraphicsCostInc = 5
    }
}
