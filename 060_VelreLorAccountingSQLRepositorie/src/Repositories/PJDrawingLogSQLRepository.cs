/*
 * Builds and runs a filtered, sorted and paged query over drawing log rows, driven by a
 * DrawingLogListDTO. GetList runs inside the base class's ExecuteInTransaction and joins optional
 * job, discipline and current-flag filters with AND. It also adds a free-text clause that matches
 * when any search term appears in any chosen column. Skip and Take set the page, and the DTO's
 * sort field sets the order.
 */
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    public class PJDrawingLogSQLRepository : SQLRepositoryBase, IPJDrawingLogSQLRepository
    {

        public PJDrawingLogSQLRepository(ISQLConnection connection, IServer server) : base(connection, server) { }

        public PJD_DOCUMENT__DRAWING_Thin.EnhancedList GetList(DrawingLogListDTO selectProperties)
        {
            return ExecuteInTransaction(transaction =>
            {
                PJD_DOCUMENT__DRAWING_Thin.WhereTerms where = new PJD_DOCUMENT__DRAWING_Thin.WhereTerms(DyadicOperator.And);

                // Only a positive job index filters; null, zero or negative means every job.
                if (selectProperties.JobIndex != null && selectProperties.JobIndex > 0)
                {
                    where.Add(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns.Job_Index, ComparisonOperator.Equals, selectProperties.JobIndex);
                }

                if (!string.IsNullOrWhiteSpace(selectProperties.Discipline))
                {
                    where.Add(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns.Discipline, ComparisonOperator.Equals, selectProperties.Discipline);
                }
                // Any non-null value filters, so false selects non-current rows rather than being
                // ignored.
                if (selectProperties.Current != null)
                {
                    where.Add(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns.Current, ComparisonOperator.Equals, selectProperties.Current);
                }
                if (!string.IsNullOrWhiteSpace(selectProperties.ContainsText))
                {
                    // The default column list is written back onto the caller's DTO, so the caller
                    // sees it after the call.
                    if (selectProperties.FilteredColumns == null || !selectProperties.FilteredColumns.Any())
                    {
                        selectProperties.FilteredColumns = new List<string>()
                        {
                            "Date",
                            "Drawing_Title",
                            "Discipline",
                            "Number",
                            "Draw_Revision",
                            "Sketch",
                            "Comments"
                        };
                    }

                    PJD_DOCUMENT__DRAWING_Thin.WhereTerms nameClauses = new PJD_DOCUMENT__DRAWING_Thin.WhereTerms(DyadicOperator.Or);
                    // Text outside single quotes splits on spaces, while quoted text stays one
                    // term: "a b 'c d' e" gives a, b, "c d", e.
                    List<string> individualSearchTerms = selectProperties.ContainsText
                        .Split('\'')
                        .Select((element, index) => index % 2 == 0 ? element.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : new string[] { element })
                        .SelectMany(element => element).ToList();

                    // Each column gets an OR of Contains over all terms, and these are ORed
                    // together, so one hit in any column matches.
                    foreach (string filteredColumn in selectProperties.FilteredColumns)
                    {
                        PJD_DOCUMENT__DRAWING_Thin.WhereTerms containsTextClause = new PJD_DOCUMENT__DRAWING_Thin.WhereTerms(DyadicOperator.Or);
                        foreach (string searchTerm in individualSearchTerms)
                        {
                            containsTextClause.Add(filteredColumn, ComparisonOperator.Contains, searchTerm);
                        }
                        nameClauses.Add(containsTextClause);
                    }

                    where.Add(nameClauses);
                }

                // A Take of zero means no page limit.
                int takeCount = selectProperties.Take == 0 ? int.MaxValue : selectProperties.Take;

                PJD_DOCUMENT__DRAWING_Thin.OrderByTerms orderByTerms = new PJD_DOCUMENT__DRAWING_Thin.OrderByTerms(selectProperties.Skip, takeCount);
                // SortField is a mobile property name that is mapped to the SQL column before
                // ordering.
                orderByTerms.Add(PJD_DOCUMENT__DRAWING_Thin.GetSQLColumnNameFromMobilePropertyName(selectProperties.SortField), selectProperties.SortDirection.ToString());

                // For rows that tie on the sort field, this adds an ascending Drawing_Index order
                // so page boundaries stay consistent.
                if (selectProperties.SortField != "Drawing_Title")
                {
                    // Drawing_Title sorts get no Drawing_Index tiebreaker.
                    orderByTerms.Add(PJD_DOCUMENT__DRAWING_Thin.SQLColumns.Drawing_Index, SortDirection.Ascending.ToString());
                }

                return PJD_DOCUMENT__DRAWING_Thin.SelectEnhancedList_WithCriteriaOrderBy(transaction, where, orderByTerms);
            });
        }
    }
}
