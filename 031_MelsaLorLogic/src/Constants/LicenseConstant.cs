namespace MelsaLor.Logic
{
    /// <summary>
    /// Plan sections and features a tenant's modules name (compared ignoring case), as the subscription logic checks them.
    /// </summary>
    public static class LicenseConstant
    {
        public const string PlanSectionSubscription = "Subscription";
        public const string PlanFeatureAdvancedReporting = "Advanced Reporting";
    }
}
