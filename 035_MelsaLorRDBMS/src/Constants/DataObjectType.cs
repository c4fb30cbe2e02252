/*
 * Defines the filter keys for report subscriptions, with lookups that resolve a field name to its
 * key. It also holds the names and fixed identifiers of the four SQL query source kinds. GetKey
 * and DoesSupport both match by string suffix: GetKey against the cached key list, DoesSupport
 * against a list the caller passes in.
 */
using MelsaLor.Framework;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.RDBMS.Constants
{
    public static class ReportSubscriptionFilterKey
    {
        /// <summary>
        /// Built once, when the type is first used, from this class's public constants. The const
        /// fields below are compile-time values, so placing them after this initializer does not
        /// leave it reading empty fields.
        /// </summary>
        private static readonly IList<string> Keys = typeof(ReportSubscriptionFilterKey).GetAllPublicConstantValues<string>();

        public const string All = "All";
        public const string Name = "Name";
        public const string Schedule = "Schedule";
        public const string FilterValueSelection = "FilterValueSelection";
        public const string DeliveryType = "DeliveryType";
        public const string DeliveryMethod = "DeliveryMethod";
        public const string Recipients = "Recipients";
        public const string LastSuccessfulRun = "LastSuccessfulRun";
        public const string LastSuccessfulRunFrom = "LastSuccessfulRunFrom";
        public const string LastSuccessfulRunTo = "LastSuccessfulRunTo";
        public const string NextScheduledRun = "NextScheduledRun";
        public const string NextScheduledRunFrom = "NextScheduledRunFrom";
        public const string NextScheduledRunTo = "NextScheduledRunTo";
        public const string Keyword = "Keyword";
        public const string ReportingType = "ReportingType";
        public const string ReportDashboardName = "ReportDashboardName";
        public const string Type = "Type";
        public const string RecurrenceType = "RecurrenceType";
        public const string ExportFileType = "ExportFileType";
        public const string CreatedBy = "CreatedBy";

        /// <summary>
        /// Matches by suffix, so a prefixed key such as a column qualifier still resolves; the
        /// longest matching key wins, so a specific key is not shadowed by a shorter one it ends
        /// with. Returns null when nothing matches; a null source throws.
        /// </summary>
        public static string GetKey(string source)
        {
            // Example: for "s.ReportingType", Type and ReportingType both end the string when both
            // are in Keys, and ordering by length descending returns ReportingType.
            return Keys.Where(source.EndsWith).OrderByDescending(key => key.Length).FirstOrDefault();
        }
        public static bool DoesSupport(IEnumerable<string> keys, string pattern)
        {
            // The suffix test runs the other way from GetKey: a caller's key must end with the
            // pattern. An empty sequence gives false.
            return keys.Any(key => key.EndsWith(pattern));
        }
    }

    public class SQLQuerySourceType
    {
        public const string Table = "Table";

        public const string View = "View";

        /// <summary>
        /// The value contains a space, so it differs from the member name.
        /// </summary>
        public const string Procedure = "Stored Procedure";

        public const string Function = "Function";

        /// <summary>
        /// A Guid cannot be const, so each identifier is a static field parsed once when the type
        /// initializes.
        /// </summary>
        public static Guid TableGuid = Guid.Parse("{60746674-6D73-5F6B-6579-727065706F73}");

        public static Guid ViewGuid = Guid.Parse("{73657261-7369-5F64-6572-767070665F74}");

        public static Guid ProcedureGuid = Guid.Parse("{64726F77-7373-5F79-7265-767070665F74}");

        public static Guid FunctionGuid = Guid.Parse("{65707974-3932-5F31-7265-767070665F74}");
    }
}
