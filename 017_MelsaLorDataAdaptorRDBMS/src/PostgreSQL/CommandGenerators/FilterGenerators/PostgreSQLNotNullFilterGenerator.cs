/*
 * PostgreSQL variant of the not-null filter generator; it adds nothing and inherits everything
 * from NotNullFilterGenerator.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.CommandGenerators.FilterGenerators
{
    public class PostgreSQLNotNullFilterGenerator : NotNullFilterGenerator
    {
        public PostgreSQLNotNullFilterGenerator() 
        {
        }
    }
}
