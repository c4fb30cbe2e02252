namespace VelreLor.LicenseAdmin.Core.Interfaces
{
    /// <summary>
    /// The outcome of fetching the entitlements from the licence server, or else from the offline licence file.
    /// </summary>
    public enum PhoneHomeResult
    {
        None,
        Success,
        FailedToContactEntitlementServer,
        UnknownRegistrationInfo,
        NoUsesAvailable,
        ServerNotAuthorized,
        WrongRegistrationInfoForServer,
        ActionNotAllowedForClientLicenseService,
        OfflineFileInvalidSignature,
        OfflineFileExpired,
        OfflineFileCustomerNameMismatch,
        OfflineFileServerFingerprintMismatch,
        InvalidVersion
    }
}
