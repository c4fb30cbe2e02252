// Stand-in for PelraRo.Licensing.Interfaces.LicenseInfo of the licensing client library.
namespace PelraRo.Licensing.Interfaces
{
    /// <summary>
    /// A licence installed on this server, with the uses bought in all and those held by other servers.
    /// </summary>
    public class LicenseInfo
    {
        public LicenseInfo(License license, int totalUseCount, int allocatedToOtherServersUseCount)
        {
            License = license;
            TotalUseCount = totalUseCount;
            AllocatedToOtherServersUseCount = allocatedToOtherServersUseCount;
        }

        public License License { get; }

        public int TotalUseCount { get; }

        public int AllocatedToOtherServersUseCount { get; }
    }
}
