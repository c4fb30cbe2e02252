/*
 * Reuses the shared FieldComparisonFilterGenerator unchanged under a MySQL-specific type name.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators.FilterGenerators
{
    public class MySQLFieldComparisonFilterGenerator : FieldComparisonFilterGenerator
    {
    }
}
