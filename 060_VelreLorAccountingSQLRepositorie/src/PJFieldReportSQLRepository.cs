using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Sage.BISQL;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Properties;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using static Sage.ALLAREL.dbo.FieldReportWithJobInfo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Class for calling store procedures for PJFieldReport entity
    /// </summary>
    public class PJFieldReportSQLRepository : IPJFieldReportSQLRepository
    {
        private readonly ISQLConnection _connection;

        /// <summary>
        /// Property to store server
        /// </summary>
        private readonly IServer _server;

        /// <summary>
        /// Instantiates a new PJFieldReportSQLRepository.
        /// </summary>
        /// <param name="connection">Connection to the database to access</param>
        /// <param name="server">Server that handles callback to SQL stored procedure</param>
        public PJFieldReportSQLRepository(ISQLConnection connection, IServer server)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _server = server ?? throw new ArgumentNullException(nameof(server));
        }

        /// <summary>
        /// Call GetFieldReports stored procedures
        /// </summary>
        /// <param name="selectProperties">SelectProperties DTO with search criteria within</param>
        /// <returns>
        /// EnhancedList of FieldReportWithJobInfo that contain the required field report line info and first job for that report
        /// </returns>
        public EnhancedList GetFieldReports(FieldReportListDTO selectProperties)
        {
            EnhancedList output = null;

            // The lambda may run more than once on deadlock retry, so output is assigned inside it
            // and read only after the call returns.
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                //Use the common search properties to build a FieldReportWithJobInfo.WhereTerms object
                WhereTerms whereTerms = new WhereTerms(DyadicOperator.And)
                {
                    {IndexedSQLColumns.Date, ComparisonOperator.Between, selectProperties.StartDate, selectProperties.EndDate}
                };

                //Add to the search parameters if the status is finalized
                if (selectProperties.Status == ReportStatus.UNSENT_TO_PAYROLL) {
                    // The trailing boolean is the comparison value, so this filters on
                    // Unsent_To_Payroll equal to true; the expression is always true in this
                    // branch.
                    whereTerms.Add(IndexedSQLColumns.Unsent_To_Payroll, ComparisonOperator.Equals, false, selectProperties.Status == ReportStatus.UNSENT_TO_PAYROLL);
                } else if (selectProperties.Status != ReportStatus.ANY) {
                    // FINALIZED compares Finalized against true, and any other status
                    // besides ALL compares it against false.
                    whereTerms.Add(IndexedSQLColumns.Finalized, ComparisonOperator.Equals, false, selectProperties.Status == ReportStatus.FINALIZED);
                }

                //Add to the search parameters if the job is specificed
                if (selectProperties.Job != null)
                {
                    // Job is only checked for null here, so an empty string still adds an equality
                    // filter on the job.
                    whereTerms.Add(IndexedSQLColumns.Job, ComparisonOperator.Equals, false, selectProperties.Job);
                }

                //Add string search expression from search box
                if (!string.IsNullOrEmpty(selectProperties.SearchTerm))
                {
                    IndexedSQLColumns[] searchableColumns = new[]{
                        IndexedSQLColumns.Job,
                        IndexedSQLColumns.Number,
                        IndexedSQLColumns.Date,
                        IndexedSQLColumns.Field_Report_Index,
                        IndexedSQLColumns.Finalized,
                        IndexedSQLColumns.Description,
                        IndexedSQLColumns.Unsent_To_Payroll,
                        IndexedSQLColumns.Contact_name
                    };

                    WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);

                    // Quoted phrases survive intact: splitting on '"' puts quoted text at odd
                    // indexes, which is kept whole, and unquoted text at even indexes, which is
                    // split on spaces. Example: ab "c d" e gives ab, c d, e. An unclosed quote
                    // still treats the text after it as quoted.
                    List<string> splitSearchTerm = selectProperties.SearchTerm
                        .Split('"')
                        .Select((element, index) => index % 2 == 0 // If even index
                            ? element.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) // Split the item
                            : new[] { element })  // Keep the entire item
                        .SelectMany(element => element)
                        .ToList();

                    // Each column gets an AND group of all terms, and the groups are ORed, so a
                    // report matches when any single column contains every term.
                    if (!selectProperties.Columns.Any())
                    {
                        foreach (IndexedSQLColumns searchableColumn in searchableColumns)
                        {
                            WhereTerms searchableColumnTerms = new WhereTerms(DyadicOperator.And);
                            foreach (string term in splitSearchTerm)
                            {
                                searchableColumnTerms.Add(searchableColumn, ComparisonOperator.Contains, term);
                            }
                            searchTerms.Add(searchableColumnTerms);
                        }
                    }
                    else
                    {
                        foreach (string column in selectProperties.Columns)
                        {
                            WhereTerms searchableColumnTerms = new WhereTerms(DyadicOperator.And);
                            foreach (string term in splitSearchTerm)
                            {
                                searchableColumnTerms.Add(column, ComparisonOperator.Contains, term);
                            }
                            searchTerms.Add(searchableColumnTerms);
                        }
                    }

                    whereTerms.Add(searchTerms);
                }

                //if take is zero, set it to int max value, if not default to take value
                int take = selectProperties.Take == 0 ? int.MaxValue : selectProperties.Take;

                OrderByTerms orderByTerms = new OrderByTerms(selectProperties.Skip, take)
                {
                    //Add ordering property to the order by Terms object using mobile property name
                    {GetSQLColumnNameFromMobilePropertyName(selectProperties.SortField), selectProperties.SortDirection.ToString()}
                };

                // Date is always bounded by StartDate and EndDate, and every optional filter is
                // ANDed onto that range.
                output = FieldReportWithJobInfo.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms);
            });

            return output;
        }


        /// <summary>
        /// Call GetFieldReportCount stored procedures
        /// </summary>
        /// <param name='pjFieldReportCountDTO'>PJFieldReportCountDTO</param>
        /// <returns>
        ///Returns count of offline field report data
        /// </returns>
        public long GetFieldReportCount(PJFieldReportCountDTO pjFieldReportCountDTO)
        {
            long count = 0;

            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                PJF_FIELDREPORTS__FIELD_REPORT_VIEW.WhereTerms whereTerms = new PJF_FIELDREPORTS__FIELD_REPORT_VIEW.WhereTerms();

                if (pjFieldReportCountDTO.Finalized != null)
                {
                    // Finalized is passed through unchanged as the Finalized value; a null
                    // Finalized leaves status unfiltered.
                    whereTerms.Add(PJF_FIELDREPORTS__FIELD_REPORT_VIEW.IndexedSQLColumns.Finalized, "==", pjFieldReportCountDTO.Finalized);
                }

                if (pjFieldReportCountDTO.Job != null)
                {
                    whereTerms.Add(PJF_FIELDREPORTS__FIELD_REPORT_VIEW.IndexedSQLColumns.Job, ComparisonOperator.Equals, pjFieldReportCountDTO.Job);
                }

                // With no filters this counts every row in the view.
                count = PJF_FIELDREPORTS__FIELD_REPORT_VIEW.SelectCount_WithCriteria(transaction, whereTerms);
            });

            return count;
        }

        /// <summary>
        /// Call GetFieldReport stored procedures
        /// </summary>
        /// <param name='fieldReportId'>FieldReportId</param>
        /// <returns>
        ///Returns field report data
        /// </returns>
        public FieldReportWithJobInfo GetByFieldReportId(double fieldReportId)
        {
            FieldReportWithJobInfo result = null;

            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                // The double id is cast to int, so any fraction is truncated. First throws when no
                // report has this index.
                List<FieldReportWithJobInfo> fieldReports = FieldReportWithJobInfo.SelectList_By_Field_Report_Index(transaction, (int)fieldReportId, 0, int.MaxValue);

                result = fieldReports.First();
            });
            return result;
        }

        /// <summary>
        /// Call GetUnsentToPayrollReportCount stored procedures
        /// </summary>
        /// <param name="job"></param>
        /// <returns>
        /// count of field reports unsent to payroll (for a job, if job is provided)
        /// </returns>
        public long GetUnsentToPayrollFieldReportCount(string job)
        {
            long count = 0;

            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                // The trailing true is the value compared, so only reports flagged unsent to
                // payroll are counted.
                WhereTerms whereTerms = new WhereTerms
                {
                    {IndexedSQLColumns.Unsent_To_Payroll, ComparisonOperator.Equals, false, true}
                };

                // Unlike the other methods, a null or empty job means count across all jobs.
                if (!string.IsNullOrEmpty(job))
                {
                    whereTerms.Add(IndexedSQLColumns.Job, ComparisonOperator.Equals, job);
                }

                count = FieldReportWithJobInfo.SelectCount_WithCriteria(transaction, whereTerms);
            });

            return count;
        }

        /// <summary>
        /// Call GetFieldReport stored procedures using FieldReportId
        /// </summary>
        /// <param name='fieldReportId'>FieldReportId</param>
        /// <returns>
        ///Returns field report data
        /// </returns>
        public PJF_FIELDREPORTS__FIELD_REPORT_VIEW GetFieldReport(double fieldReportId)
        {
            PJF_FIELDREPORTS__FIELD_REPORT_VIEW result = null;

            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                // This view takes a decimal index; First throws when nothing matches.
                List<PJF_FIELDREPORTS__FIELD_REPORT_VIEW> fieldReports = PJF_FIELDREPORTS__FIELD_REPORT_VIEW.SelectList_By_Field_Report_Index(transaction, (decimal)fieldReportId, 0, int.MaxValue);

                result = fieldReports.First();
            });
            return result;
        }

        /// <summary>
        /// Call GetPreviousFieldReport stored procedure
        /// </summary>
        /// <param name='fieldReport'>PJFieldReportView</param>
        /// <returns>
        ///Returns the previous field report for field report associated with job passed in on the view
        /// </returns>
        public PJF_FIELDREPORTS__FIELD_REPORT_VIEW GetPreviousFieldReport(PJF_FIELDREPORTS__FIELD_REPORT_VIEW fieldReport)
        {
            // Checked before opening the transaction so a null report never reaches the database.
            if (fieldReport == null)
            {
                throw new ValidationException(
                    string.Format(
                        CultureInfo.InvariantCulture, 
                        ValidationMessages.NullInvalid, 
                        nameof(fieldReport)));
            }
            PJF_FIELDREPORTS__FIELD_REPORT_VIEW previousFieldReport = null;
            _server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
            {
                // Candidates share the job and report type, fall on or before the same date, and
                // have a lower index. The lower-index rule keeps same-date reports from matching
                // themselves or later ones.
                PJF_FIELDREPORTS__FIELD_REPORT_VIEW.WhereTerms whereTerms = new PJF_FIELDREPORTS__FIELD_REPORT_VIEW.WhereTerms(DyadicOperator.And)
                {
                    {PJF_FIELDREPORTS__FIELD_REPORT_VIEW.IndexedSQLColumns.Job, ComparisonOperator.Equals, fieldReport.Job},
                    {PJF_FIELDREPORTS__FIELD_REPORT_VIEW.IndexedSQLColumns.Date, ComparisonOperator.LessThanOrEqualTo, fieldReport.Date},
                    {PJF_FIELDREPORTS__FIELD_REPORT_VIEW.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.LessThan, fieldReport.Field_Report_Index},
                    {PJF_FIELDREPORTS__FIELD_REPORT_VIEW.IndexedSQLColumns.FR_Type, ComparisonOperator.Equals, fieldReport.FR_Type}
                };

                // Only one row is fetched: the latest date, and on that date the highest index.
                PJF_FIELDREPORTS__FIELD_REPORT_VIEW.OrderByTerms orderByTerms = new PJF_FIELDREPORTS__FIELD_REPORT_VIEW.OrderByTerms(0, 1)
                {
                    {PJF_FIELDREPORTS__FIELD_REPORT_VIEW.SQLColumns.Date, "Desc"},
                    {PJF_FIELDREPORTS__FIELD_REPORT_VIEW.SQLColumns.Field_Report_Index, "Desc"}
                };

                //Get the previous report relative to the one that's being passed in
                previousFieldReport =
                    PJF_FIELDREPORTS__FIELD_REPORT_VIEW.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms)
                        .list
                        .FirstOrDefault();
            });

            // Null when the job has no earlier report of this type.
            return previousFieldReport;
        }
    }
}
