namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// The key of the company-wide JC cost control settings record.
    /// </summary>
    public static class JCCostControlSettingKey
    {
        public const short JcSettingKey = 0;
    }
}
