using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.SQL.Common;
using System;
using System.Linq;
using VelreLor.AccountingCore.Interfaces.DataConnection;


namespace VelreLor.AccountingSQLRepositories.Repositories
{
	/// <summary>
	/// SQL specific implementation of <see cref="ITagSQLRepository"/>
	/// <remarks>
	/// This class is intended to contain methods specific to the data connection and repository.
	/// </remarks>
	/// </summary>
	public class TagSQLRepository : SQLRepositoryBase, ITagSQLRepository
	{
		#region Constructor / Destructor

		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="connection">Describes how to connect to the database.</param>
		/// <param name="server">Optional parameter.
		/// Provides access to data stored in a central location and to actions performed outside the context of a 
		/// particular record.</param>
		public TagSQLRepository(IConfigSQLConnection connection, IServer server)
			: base(connection, server)
		{

		}
		#endregion

		#region ITagSQLRepository

		/// <summary>
		/// Retrieves a list of Tag for the TagSearch
		/// </summary>
		/// <param name="dto">Contains all the search parameters.</param>
		public Tag.EnhancedList GetList(TagSearchDTO dto)
		{
			// The whole query is built and run inside one transaction from the base class.
			return ExecuteInTransaction(transaction =>
			{
				var whereTerms = new Tag.WhereTerms();

				// Creates search query if a keyword exists.
				if (!string.IsNullOrWhiteSpace(dto.ContainsText))
				{
					var searchClauses = new Tag.WhereTerms(DyadicOperator.Or);

					// If dto.ContainsText is multi word string, create an array of search words delimited by the space character.
					// Additionally if the string contains words encapsulated in single quotes, the string within the quotes
					// should not be split and considered as single element of the array.
					var allKeywordsInUIQuotes = dto.ContainsText.Split('\'')
						.Select((element, index) => index % 2 == 0 ? element.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : new[] { element })
						.SelectMany(element => element).ToList();

					// These defaults are written back into the caller's dto and apply only when
					// ContainsText is not blank.
					if (dto.SearchableColumns == null || !dto.SearchableColumns.Any())
					{
						dto.SearchableColumns = new Sage.Collections.Generic.List<string> { Tag.IndexedSQLColumns.Name.ToString() };
					}

					if (string.IsNullOrEmpty(dto.SortField))
					{
						dto.SortField = Tag.IndexedSQLColumns.Name.ToString();
					}

					// Need searching for any keywords among the search column specified
					foreach (var column in dto.SearchableColumns)
					{
						// Unlike the change order search, a column matches when it contains any
						// one keyword. Keywords split on single quotes here, so steel 'rebar cage'
						// gives steel and rebar cage.
						var containsSubClause = new Tag.WhereTerms(DyadicOperator.Or);

						// Need searching for any keywords among the search column specified
						foreach (var searchKeyword in allKeywordsInUIQuotes)
						{
							containsSubClause.Add(column, ComparisonOperator.Contains, searchKeyword);
						}

						// Add the search clause to the overall search clause
						searchClauses.Add(containsSubClause);
					}

					// Add the search clause to the overall search clause
					whereTerms.Add(searchClauses);
				}

				// Take of 0 means no row limit, and there is no thousand-row cap here.
				var actualTake = dto.Take == 0
					? int.MaxValue
					: dto.Take;
				var actualSortField = dto.SortField;

				var orderByTerms = new Tag.OrderByTerms(dto.Skip, actualTake);
				// Sorting is always applied, using the SortField as given, with no property-name
				// mapping.
				orderByTerms.Add(actualSortField, dto.SortDirection.ToString());

				return Tag.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms);
			});
		}
		#endregion
	}
}
