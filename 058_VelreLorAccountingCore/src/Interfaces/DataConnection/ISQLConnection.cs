/*
 * Database name and login credentials, exposed as settable properties of an SQL connection.
 */
namespace VelreLor.AccountingCore.Interfaces.DataConnection
{
    public interface ISQLConnection
    {
        string Database { get; set; }
        string Password { get; set; }
        string User { get; set; }
    }
}
