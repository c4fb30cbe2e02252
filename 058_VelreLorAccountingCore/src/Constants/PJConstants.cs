/*
 * Extends the partial PJConstants with a commitment change order table name and length limit,
 * separate from the same-named sort-key class.
 */
namespace VelreLor.AccountingCore.Constants
{
    public static partial class PJConstants
    {
        public static class PJDCommitmentChangeOrder
        {
            public const string PervasiveTableName = "JCM_MASTER__COMMITMENT_CO";
            public const int PJSectionedNumberServiceMaxLength = 12;
        }
    }
}
