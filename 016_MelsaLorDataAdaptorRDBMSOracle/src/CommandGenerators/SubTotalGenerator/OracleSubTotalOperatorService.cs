/*
 * Oracle subtotal operator service; it adds no members and inherits the base behavior.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.SubTotalGenerator;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators.SubTotalGenerator
{
    public class OracleSubTotalOperatorService : SubTotalOperatorService
    {
    }
}
