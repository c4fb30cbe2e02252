/*
 * Reuses the shared BlankFilterGenerator unchanged under a MySQL type name.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators.FilterGenerators
{
    public class MySQLBlankFilterGenerator : BlankFilterGenerator
    {
    }
}
