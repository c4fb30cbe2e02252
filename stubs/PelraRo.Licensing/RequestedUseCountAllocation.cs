// Stand-in for PelraRo.Licensing.Interfaces.RequestedUseCountAllocation of the licensing client library.
namespace PelraRo.Licensing.Interfaces
{
    public class RequestedUseCountAllocation
    {
        public RequestedUseCountAllocation(License license, int useCount)
        {
            License = license;
            UseCount = useCount;
        }

        public License License { get; }

        public int UseCount { get; }
    }
}
