/*
 * Declares static delegate slots on a nested class of CopyManagementLogic: predicates over
 * reports, dashboards, query sources and query source categories, selectors that turn a category
 * into its reports or dashboards, and actions on workspace mapping details. Because the fields are
 * static, each slot holds a single value shared by every CopyManagementLogic instance.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logic.Contracts;

namespace MelsaLor.Logic.CopyManagement
{
    using Dashboard = MelsaLor.Framework.Models.DBStructure.Dashboard;

    public partial class CopyManagementLogic : BusinessLogicBase, ICopyManagementLogic
    {
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// Single shared instance; the delegates below are bound to it on first use and kept.
            /// </summary>
            public static readonly DelegateCache Instance = new DelegateCache();

            /// <summary>
            /// Each slot is null until something assigns it, so it must be checked or set before it
            /// is invoked.
            /// </summary>
            public static Func<Report, bool> ReportCheckedFilter;
            public static Func<QuerySourceCategory, bool> CategoryPhysicalChangeFilter;
            /// <summary>
            /// These three slots have the same Action type and differ only by the number in their
            /// names.
            /// </summary>
            public static Action<WorkspaceMappingDetail> MappingDetailAction2;
            public static Action<WorkspaceMappingDetail> MappingDetailAction3;
            public static Action<WorkspaceMappingDetail> MappingDetailAction4;
            public static Func<QuerySource, bool> QuerySourceFilter;
            /// <summary>
            /// The selector and filter types line up: a category-to-reports selector yields items
            /// that a Report predicate such as CheckedReportFilter can test.
            /// </summary>
            public static Func<Category, IEnumerable<Report>> CategoryReportsSelector4;
            public static Func<Report, bool> CheckedReportFilter;
            public static Func<Category, IEnumerable<Report>> CategoryReportsSelector5;
            public static Func<Report, bool> CheckedReportFilterAlt;
            public static Func<Category, IEnumerable<Dashboard>> CategoryDashboardsSelector3;
            public static Func<Dashboard, bool> CheckedDashboardFilter;
        }
    }
}
