using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using System.Linq;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
	/// <summary>
	/// SQL specific implementation of <see cref="IPJDCommitmentChangeOrderSQLRepository"/>
	/// <remarks>
	/// This class is intended to contain methods specific to the data connection and repository.
	/// </remarks>
	/// </summary>
	public class PJDCommitmentChangeOrderSQLRepository : SQLRepositoryBase, IPJDCommitmentChangeOrderSQLRepository
	{
		#region Constructor / Destructor

		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="connection">Describes how to connect to the database.</param>
		/// <param name="server">Optional parameter.
		/// Provides access to data stored in a central location and to actions performed outside the context of a 
		/// particular record.</param>
		public PJDCommitmentChangeOrderSQLRepository(ISQLConnection connection, IServer server)
			: base(connection, server)
		{
		}

		#endregion

		#region IPJDCommitmentChangeOrderSQLRepository

		/// <summary>
		/// This is a search method that queries the database and finds PJD Commitment Change Order based on the search
		/// criteria passed in via DTO. It accounts for all the different filters that are configured in the search
		/// filters. It searches based on the fields passed in and the keyword that is queried.
		/// It supports multi word search where all the words need to be present in the table column.
		/// </summary>
		/// <param name="dto">Search filter properties.</param>
		public COMMITMENT_CHANGE_ORDER_LIST_VIEW.EnhancedList Search(PJDCommitmentChangeOrderListSearchDTO dto)
		{
			if (dto == null)
			{
				// A null dto is rejected before any query is built.
				throw new ArgumentNullException(ValidationMessages.NoValuePassed);
			}

			// Setting up WHERE clause conditions
			var whereTerms = new COMMITMENT_CHANGE_ORDER_LIST_VIEW.WhereTerms(DyadicOperator.And);

			// Setting up "Page Number" search parameters
			var actualTake = dto.Take == 0 || dto.Take > 1000
				? 1000
				: dto.Take;
			// Take of 0 or above 1000 becomes 1000, so one page never exceeds a thousand rows; for
			// example, Take 5000 returns at most 1000.
			var orderByTerms = new COMMITMENT_CHANGE_ORDER_LIST_VIEW.OrderByTerms(dto.Skip, actualTake);

			// Setting up specific OData gridview search filter
			if (!string.IsNullOrWhiteSpace(dto.Job))
			{
				// A blank or whitespace-only Job adds no filter.
				whereTerms.Add(COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Job, ComparisonOperator.Equals, false, dto.Job);
			}

			// A null or empty Statuses list adds no filter; otherwise status must match one of the
			// listed values.
			if (dto.Statuses != null && dto.Statuses.Any())
			{
				whereTerms.Add(COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Status, ComparisonOperator.In, false,
					dto.Statuses.ToArray());
			}

			// ReleasedToAcct and CommittedToJC filter only when set, so null means either value.
			if (dto.ReleasedToAcct.HasValue)
			{
				whereTerms.Add(COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Release_to_Accounting, ComparisonOperator.Equals, false,
					dto.ReleasedToAcct);
			}

			if (dto.CommittedToJC.HasValue)
			{
				whereTerms.Add(COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Committed_to_JC, ComparisonOperator.Equals, false,
					dto.CommittedToJC);
			}

			// Setting up generic search filter
			if (!String.IsNullOrEmpty(dto.Keyword))
			{
				// These are all the columns in the PJD Commitment Change Order List view that fall under the "Advanced Search" heading
				var commitmentChangeOrderColumns = new[]
				{
					COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Job,
					COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Status,
					COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Committed_to_JC,
					COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Total,
					COMMITMENT_CHANGE_ORDER_LIST_VIEW.IndexedSQLColumns.Release_to_Accounting
				};

				// Each column gets its own AND group, and the groups are ORed, so a row matches
				// when any single column contains every keyword. For example, the keyword plan
				// "north wing" 2 splits on double quotes into plan, north wing and 2. Text outside
				// quotes is split on spaces, and text inside quotes is kept whole.
				var searchClauses = new COMMITMENT_CHANGE_ORDER_LIST_VIEW.WhereTerms(DyadicOperator.Or);

				// If dto.Keyword is multi word string, create an array of search words delimited by the space character.
				// Additionally if the string contains words encapsulated in double quotes, the string within the quotes
				// should not be split and considered as single element of the array.
				var allKeywordsInUIQuotes = dto.Keyword.Split('"')
					.Select((element, index) => index % 2 == 0 ? element.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : new[] { element })
					.SelectMany(element => element).ToList();

				// If no specific search field is selected, search for the keyword in all the columns
				if (!dto.SearchColumns.Any())
				{
					foreach (var column in commitmentChangeOrderColumns)
					{
						// All keywords must appear in this same column; words spread over
						// different columns do not match.
						var whereTerm = new COMMITMENT_CHANGE_ORDER_LIST_VIEW.WhereTerms(DyadicOperator.And);
						foreach (var searchKeyword in allKeywordsInUIQuotes)
						{
							whereTerm.Add(column, ComparisonOperator.Contains, searchKeyword);
						}
						searchClauses.Add(whereTerm);
					}
				}
				else
				{
					// Caller-chosen columns replace the full advanced-search list rather than
					// adding to it.
					foreach (var column in dto.SearchColumns)
					{
						var whereTerm = new COMMITMENT_CHANGE_ORDER_LIST_VIEW.WhereTerms(DyadicOperator.And);
						foreach (var searchKeyword in allKeywordsInUIQuotes)
						{
							whereTerm.Add(column, ComparisonOperator.Contains, searchKeyword);
						}
						searchClauses.Add(whereTerm);
					}
				}

				// The keyword group is ANDed with the job, status, release and commit filters
				// above.
				whereTerms.Add(searchClauses);
			}

			// Setting up sort field
			if (!String.IsNullOrEmpty(dto.SortField?.Trim()))
			{
				// SortField holds a mobile property name and is mapped to its SQL column; a blank
				// SortField leaves the order unspecified.
				orderByTerms.Add(COMMITMENT_CHANGE_ORDER_LIST_VIEW.GetSQLColumnNameFromMobilePropertyName(dto.SortField),
								dto.SortDirection.ToString());
			}

			return SelectList(whereTerms, orderByTerms);
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Call this method if you don't have any obvious indexes for your search columns.
		/// It will continue to build your QBE using the COMMITMENT_CHANGE_ORDER_LIST_VIEW.WhereTerms.Add() 
		/// and COMMITMENT_CHANGE_ORDER_LIST_VIEW.OrderByTerms to build out the query.
		/// It then will execute the query in the database.
		/// </summary>
		/// <param name="whereTerms">Object representing the criteria for the SELECT</param>
		/// <param name="orderByTerms">Object representing the fields to order by</param>
		/// <returns>An enhanced list of PJD Commitment Change Order.</returns>
		protected virtual COMMITMENT_CHANGE_ORDER_LIST_VIEW.EnhancedList SelectList(COMMITMENT_CHANGE_ORDER_LIST_VIEW.WhereTerms whereTerms,
			COMMITMENT_CHANGE_ORDER_LIST_VIEW.OrderByTerms orderByTerms)
		{
			return ExecuteInTransaction(transaction =>
			{
				// The query runs inside a transaction opened by the base class.
				return COMMITMENT_CHANGE_ORDER_LIST_VIEW.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms);
			});
		}

		#endregion
	}
}
