// Stands in for the AOF framework's Sage.Data.AOF.ConnectionInfoType: which of the current connections a connection info is.
namespace Sage.Data.AOF
{
    public enum ConnectionInfoType
    {
        Accounting,
        System,
        Registry,
        TimberlineOffice
    }
}
