using System;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;

namespace MelsaLor.Logic
{
    /// <summary>
    /// The values the report designer and the exporting logic read from Constants: the built-in
    /// categories, category levels, stored procedure parameter types and entity states.
    /// </summary>
    public static partial class Constants
    {
        /// <summary>The global category, under its key and the name it is shown with.</summary>
        public static class Category
        {
            public static Guid GlobalCategoryId => TelteraKey.GlobalCategoryKey;
            public static string GlobalCategoryName => TelteraKey.DefaultGlobalName;

            /// <summary>The global category as it stands in the report and the dashboard trees.</summary>
            public static Guid GlobalReportCategoryId => TelteraKey.GlobalCategoryKey;
            public static Guid GlobalDashboardCategoryId => TelteraKey.GlobalCategoryKey;
        }

        /// <summary>
        /// The roots under which the category tree lists reports and dashboards: the local and the
        /// global root, neither a category a user may hold.
        /// </summary>
        public static Guid FakeReportCategoryId => TelteraKey.LocalCategoryKey;
        public static Guid FakeDashboardCategoryId => TelteraKey.GlobalCategoryKey;

        /// <summary>Indexes of a report's category and sub-category in a category path.</summary>
        public static class CategoryLevels
        {
            public const int CategoryLevel1 = 0;
            public const int CategoryLevel2 = 1;
            public const int CategoryLevel3 = 2;
            public const int CategoryLevel4 = 3;
        }

        /// <summary>The Teltera data types of a stored procedure's parameters.</summary>
        public static class SpParamType
        {
            public const string DateTime = TelteraDataType.DatetimeType;
            public const string Date = TelteraDataType.DateType;
            public const string Time = TelteraDataType.TimeType;
            public const string Bool = TelteraDataType.BooleanType;
        }

        public static class SqlQuery
        {
            /// <summary>A report's relationship names the data-model relationship it came from here.</summary>
            public const string UseRelationshipInReport = nameof(Relationship.ParentRelationshipId);
        }

        public static class ReportType
        {
            /// <summary>A record list is a grid part.</summary>
            public const string RecordList = ReportPartType.Grid;
        }

        public static class DataFormats
        {
            /// <summary>The name of the tree data format of a filter field.</summary>
            public const string TREE = "Tree";
        }

        public static class Entity
        {
            /// <summary>The states of a stored entity, as the entity states give them.</summary>
            public enum ModelState
            {
                Normal = EntityState.None,
                Inserted = EntityState.Insert,
                Deleted = EntityState.Delete,
                Updated = EntityState.Update
            }
        }
    }
}
