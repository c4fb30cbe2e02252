/*
 * Fetches pages of payroll time rows from two generated Sage.ALLAREL.dbo view types, one with
 * employee data and one for pre-filling from a previous report. Both methods open a transaction
 * through Server_Extensions.UsingWithDeadLockRetryTransaction with the injected server and the
 * connection's database. Inside it, they build AND-joined where terms on Field_Report_Index, add
 * paging and a sort column taken from the DTO, and select. The two fields are set once in the
 * constructor and only read afterwards.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System;
using PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE = Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE;
using PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS = Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS;
using Sage.BISQL;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    public class PJFRPayrollSQLRepository : IPJFRPayrollSQLRepository
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        /// <summary>
        /// Null arguments are rejected here with ArgumentNullException.
        /// </summary>
        public PJFRPayrollSQLRepository(ISQLConnection connection, IServer server)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _server = server ?? throw new ArgumentNullException(nameof(server));
        }
        /// <summary>
        /// The report filter is optional: only FRID above 0 narrows the rows.
        /// </summary>
        public PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            // Assigned inside the callback; null is returned if the callback never runs.
            PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList resultList = null;

            Server_Extensions.UsingWithDeadLockRetryTransaction
            (
                _server,
                _connection.Database,
                transaction =>
                {
                    var where = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerms(DyadicOperator.And);

                    if (dto.FRID > 0)
                    {
                        where.Add(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, false, dto.FRID);
                    }

                    // Take 0 stands for no limit. For example, Skip 50 and Take 0 become
                    // OrderByTerms(50, 2147483647); Take 10 stays 10.
                    int take = dto.Take == 0 ? int.MaxValue : dto.Take;
                    var orderByTerms = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.OrderByTerms(dto.Skip, take);
                    // SortField is translated to a SQL column name, and SortDirection is passed as
                    // its enum name text.
                    orderByTerms.Add(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());
                    resultList = PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.SelectEnhancedList_WithCriteriaOrderBy
                    (
                        transaction,
                        where,
                        orderByTerms
                    );
                }
            );

            return resultList;
        }
        /// <summary>
        /// The pre-fill variant always adds the FRID condition, whatever its value, through the Add
        /// overload that has no false argument.
        /// </summary>
        public PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.EnhancedList resultList = null;

            Server_Extensions.UsingWithDeadLockRetryTransaction
            (
                _server,
                _connection.Database,
                transaction =>
                {
                    var where = new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.WhereTerms(DyadicOperator.And);

                    where.Add(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.IndexedSQLColumns.Field_Report_Index, ComparisonOperator.Equals, dto.FRID);

                    // Same rule as GetList: a Take of 0 is widened to int.MaxValue.
                    int take = dto.Take == 0 ? int.MaxValue : dto.Take;
                    var orderByTerms = new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.OrderByTerms(dto.Skip, take);
                    orderByTerms.Add(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.GetSQLColumnNameFromMobilePropertyName(dto.SortField), dto.SortDirection.ToString());
                    resultList = PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.SelectEnhancedList_WithCriteriaOrderBy
                    (
                        transaction,
                        where,
                        orderByTerms
                    );
                }
            );

            return resultList;
        }
    }
}
