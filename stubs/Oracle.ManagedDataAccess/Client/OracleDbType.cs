// Stand-in for Oracle.ManagedDataAccess.Client.OracleDbType (Oracle managed provider, not served for net48): the types the callers name.
namespace Oracle.ManagedDataAccess.Client
{
    public enum OracleDbType
    {
        Clob,
        Date,
        RefCursor,
        Varchar2
    }
}
