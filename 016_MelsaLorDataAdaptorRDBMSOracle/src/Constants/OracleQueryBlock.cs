/*
 * String constants naming the execute, result and finally blocks of an Oracle query.
 */
namespace MelsaLor.DataAdaptor.RDBMS.Oracle.Constants
{
    public static class OracleQueryBlock
    {
        public const string ExecuteBlock = "EXECUTEBLOCK";
        public const string ResultBlock = "RESULTBLOCK";
        public const string FinallyBlock = "FINALLYBLOCK";
    }
}
