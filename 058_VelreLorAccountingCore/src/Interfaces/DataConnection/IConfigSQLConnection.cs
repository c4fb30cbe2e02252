namespace VelreLor.AccountingCore.Interfaces.DataConnection
{
    /// <summary>
    /// The SQL connection to the global configuration database; the global repositories read its
    /// database name and login as an <see cref="ISQLConnection"/>.
    /// </summary>
    public interface IConfigSQLConnection : ISQLConnection
    {
    }
}
