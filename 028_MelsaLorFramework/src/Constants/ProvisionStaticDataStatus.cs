namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Progress of static-data provisioning.
    /// </summary>
    public enum ProvisionStaticDataStatus
    {
        NotStarted = 0,
        Provisioning = 1,
        ProvisionSuccess = 2,
        ProvisionError = 3,

        // The same states under the names the database setup uses.
        NotAction = NotStarted,
        SubmitSuccess = Provisioning,
        Error = ProvisionError
    }
}
