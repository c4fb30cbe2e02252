/*
 * Builds and runs SQL queries over RFI views. GetRFIList gathers filter terms from the request DTO
 * (job, a named preset filter, and a free-text search spread across columns), adds paging and sort
 * terms, and selects an enhanced list inside ExecuteInTransaction. GetRFICount counts RFI
 * documents by answered state and job through the server's deadlock-retry transaction helper.
 * ConstructFilteredColumn is called only from GetRFIList and adds to the same where-term set.
 */
using System.Linq;
using Sage.BISQL;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Repository for PJ RFi via SQL.
    /// </summary>
    public class PJRFISQLRepository : SQLRepositoryBase, IPJRFISQLRepository
    {
        /// <summary>
        /// Constructor for PjRFISQLRepository.
        /// </summary>
        /// <param name="connection">Sage SQL connection</param>
        /// <param name="server">Sage persistent storage server.</param>
        public PJRFISQLRepository(ISQLConnection connection, IServer server) : base(connection, server) { }

        /// <summary>
        /// Get a list of PJ RFI's based on the criteria specified in the select properties.
        /// </summary>
        public RFI_List.EnhancedList GetRFIList(RFIListDTO selectProperties)
        {
            return ExecuteInTransaction(
                transaction => {
                    var whereTerms = new RFI_List.WhereTerms();

                    // The job filter applies only to a positive index, so a null or zero index
                    // leaves every job in scope.
                    if (selectProperties.JobIndex.HasValue && selectProperties.JobIndex > 0)
                    {
                        whereTerms.Add(RFI_List.IndexedSQLColumns.Job_Index, ComparisonOperator.Equals, selectProperties.JobIndex);
                    }

                    // Preset filter names are matched in ConstructFilteredColumn, and its terms
                    // join the same top-level set as the job term.
                    ConstructFilteredColumn(selectProperties, whereTerms);

                    if (!string.IsNullOrWhiteSpace(selectProperties.ContainsText))
                    {
                        // Each column group is added to this OR set, so a row matches the search
                        // if any column matches any term. The whole set then goes into whereTerms
                        // as a single entry.
                        var existanceOrgroupings = new RFI_List.WhereTerms(DyadicOperator.Or); // combining terms with OR

                        // The text is split on single quotes. Even-indexed pieces lie outside
                        // quotes and are split into words, while odd-indexed pieces are quoted
                        // phrases kept whole. For example, pump 'main valve' red yields pump, main
                        // valve and red.
                        var terms = selectProperties.ContainsText.Split('\'')
                            .Select((element, index) => index % 2 == 0 // If even index
                            ? element.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries) // Split the item
                            : new[] { element })
                            .SelectMany(element => element).ToList(); // Combine everything

                        //This means we are coming in from the filter bar. The mobile UI page does not default any columns for a RFI containing search 
                        if(selectProperties.SearchableColumns == null || !selectProperties.SearchableColumns.Any())
                        {
                            // This replaces the list on the caller's DTO, so the default columns
                            // stay set on that object after the call.
                            selectProperties.SearchableColumns = new Sage.Collections.Generic.List<string>()
                            {
                                "Date",
                                "DateTime_Stamp",
                                "Required_Date",
                                "_Id",
                                "Number",
                                "Subject",
                                "Job",
                                "Job_Name",
                                "Contact_name",
                                "RFI_Status",
                                "Closed"
                            };
                        }

                        foreach (var column in selectProperties.SearchableColumns)
                        {
                            var termsForColumn = new RFI_List.WhereTerms(DyadicOperator.Or); // combining terms with OR
                            foreach (var term in terms)
                            {
                                // The match is exact and case-sensitive, so True or YES fall
                                // through to the Contains term below. Boolean words become an
                                // equality test only for Closed; for any other column they are
                                // searched as text.
                                if (term == "true" || term == "t" || term == "yes")
                                {
                                    if (column == "Closed")
                                    {
                                        termsForColumn.Add(column, ComparisonOperator.Equals, "true");
                                        continue;
                                    }
                                }

                                if (term == "false" || term == "f" || term == "no")
                                {
                                    if (column == "Closed")
                                    {
                                        termsForColumn.Add(column, ComparisonOperator.Equals, "false");
                                        continue;
                                    }
                                }

                                // Every term not turned into a Closed equality test becomes a
                                // substring match on this column, with the column name used as
                                // given.
                                termsForColumn.Add(column, ComparisonOperator.Contains, term);
                            }
                            existanceOrgroupings.Add(termsForColumn);
                        }

                        whereTerms.Add(existanceOrgroupings);
                    }

                    // A Take of 0 means no page limit, for example Skip 20 and Take 0 returns
                    // every row after the first 20.
                    var take = selectProperties.Take == 0 ? int.MaxValue : selectProperties.Take;
                    var orderByTerms = new RFI_List.OrderByTerms(selectProperties.Skip, take);
                    var propertyName = selectProperties.SortField;
                    // Number is sorted by its sort-key column; any other field name goes to the
                    // mobile-name lookup unchanged.
                    switch (propertyName)
                    {
                        case "Number":
                            propertyName = "RNUM_Sort_Key";
                            break;
                    }

                    orderByTerms.Add(RFI_List.GetSQLColumnNameFromMobilePropertyName(propertyName), selectProperties.SortDirection.ToString());

                    // If sorting by DateTime_Stamp, Add Required_Date as second level sort
                    if (propertyName == "DateTime_Stamp")
                    {
                        // Rows with equal DateTime_Stamp values are ordered by Required_Date in
                        // the same direction.
                        orderByTerms.Add(RFI_List.GetSQLColumnNameFromMobilePropertyName("Required_Date"), selectProperties.SortDirection.ToString());
                    }

                    var result = RFI_List.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms);

                    return result;
                });
        }

        /// <summary>
        /// Retrieves the RFI count based on the given DTO
        /// </summary>
        public long GetRFICount(PJRFICountDTO pjRFICountDTO)
        {
            // The lambda returns nothing, so the count is captured here and assigned inside it.
            var rfiCount = 0L;

            Server.UsingWithDeadLockRetryTransaction(Connection.Database,
                (transaction) =>
                {
                    var whereTerms = new PJD_DOCUMENT__RFI_VIEW.WhereTerms();
                    // Answered is compared with ==, so a null value adds no answered-date filter;
                    // false requires no answered date and true requires one.
                    if (pjRFICountDTO.Answered == false)
                        whereTerms.Add(PJD_DOCUMENT__RFI_VIEW.IndexedSQLColumns.Answered_Date, ComparisonOperator.IsNull);
                    else if (pjRFICountDTO.Answered == true)
                        whereTerms.Add(PJD_DOCUMENT__RFI_VIEW.IndexedSQLColumns.Answered_Date, ComparisonOperator.IsNotNull);
                    // Unlike GetRFIList, any job index that has a value, including 0, is filtered
                    // on.
                    if (pjRFICountDTO.JobIndex.HasValue)
                        whereTerms.Add(PJD_DOCUMENT__RFI_VIEW.IndexedSQLColumns.Job_Index, ComparisonOperator.Equals, pjRFICountDTO.JobIndex);

                    rfiCount = Sage.ALLAREL.dbo.PJD_DOCUMENT__RFI_VIEW.SelectCount_WithCriteria(transaction, whereTerms);
                });

            return rfiCount;
        }

        private void ConstructFilteredColumn(RFIListDTO selectProperties, RFI_List.WhereTerms whereTerms)
        {          
            // Names are matched exactly and case-sensitively; any other value, including null,
            // adds no term.
            if (selectProperties.FilteredColumn == "closedrfis")
                whereTerms.Add(RFI_List.IndexedSQLColumns.Closed, ComparisonOperator.Equals, "true");
            else if (selectProperties.FilteredColumn == "unansweredrfis")
                whereTerms.Add(RFI_List.IndexedSQLColumns.Answered_Date, ComparisonOperator.IsNull);
        }
    }
}
