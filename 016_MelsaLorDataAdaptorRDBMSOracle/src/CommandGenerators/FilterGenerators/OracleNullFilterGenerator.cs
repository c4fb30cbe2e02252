/*
 * Oracle null filter generator; it adds no members and inherits the base behavior.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators.FilterGenerators
{
    public class OracleNullFilterGenerator : NullFilterGenerator
    {
    }
}
