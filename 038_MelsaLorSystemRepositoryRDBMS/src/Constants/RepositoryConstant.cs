using System.Data;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Values the repository's paged searches share.
    /// </summary>
    public static class RepositoryConstant
    {
        public static class Shared
        {
            /// <summary>
            /// Total of a page before it is known; a row whose Total still has this value makes the
            /// search run its count query.
            /// </summary>
            public const int DEFAULT_INT_VALUE = -1;
            public const bool DEFAULT_BOOL_VALUE = false;
            public const string TenantIdParam = "TenantId";
            public const string IsGlobalParam = "IsGlobal";

            /// <summary>
            /// The paged searches run the text their paging builders write.
            /// </summary>
            public static readonly CommandType? UsingStoreProc = CommandType.Text;

            public static class ActionTypeValues
            {
            }

            public static class AuditActionTypeValues
            {
            }
        }
    }
}
