/*
 * Oracle comparison filter generator; it declares no members of its own and uses the base
 * generator as is.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators.FilterGenerators
{
    public class OracleComparisonFilterGenerator : ComparisonFilterGenerator
    {
    }
}
