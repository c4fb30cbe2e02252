/*
 * Reuses the shared ThreeDotsFilterGenerator unchanged under a MySQL-specific type name.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators.FilterGenerators
{
    public class MySQLThreeDotsFilterGenerator : ThreeDotsFilterGenerator
    {
    }
}
