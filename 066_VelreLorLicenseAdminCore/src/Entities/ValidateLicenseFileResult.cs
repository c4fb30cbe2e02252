namespace VelreLor.LicenseAdmin.Core.Entities
{
    /// <summary>
    /// The outcome of checking the offline licence file.
    /// </summary>
    public enum ValidateLicenseFileResult
    {
        Success,
        FileNotFound,
        InvalidSignature,
        Expired,
        CustomerNameMismatch,
        ServerFingerprintMismatch
    }
}
