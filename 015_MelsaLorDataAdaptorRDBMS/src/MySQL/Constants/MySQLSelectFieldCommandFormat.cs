using MelsaLor.DataAdaptor.RDBMS.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.Constants
{
    /// <summary>
    /// Select formats of MySQL columns; MySQL selects every type as it is.
    /// </summary>
    public class MySQLSelectFieldCommandFormat : SelectFieldCommandFormat
    {
    }
}
