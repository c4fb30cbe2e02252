using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;

using Sage.ExtensionMethods;
using Sage.PersistentStorage.Interfaces;

namespace Sage.SQL
{
	public class DistinctCriteriaMatch
	{
		public static List<String> Select( Transaction transaction, string schema, string table, string column, WhereTerm whereTerm, int skip, int take, out long totalCount )
		{
			var result = new List<String>();
			totalCount = 0;
			using( var command = transaction.CreateCommand( ) )
			{
				// The count is only fetched when paging is requested, and skip and take then pick
				// the page of values read.
				var wantsTotalCountToo = ( skip != 0 || take != int.MaxValue );
				whereTerm.BindParameters( command );

				var totalCountScript = "";
				var pagingScript = "";
				if( wantsTotalCountToo )
				{
					// Counts distinct values of the column, matching the rows of the second query.
					totalCountScript = @"SELECT COUNT_BIG(DISTINCT([{0}])) FROM [{1}].[{2}] WHERE {3};".F( column.EscapeBrackets( ), schema.EscapeBrackets( ), table.EscapeBrackets( ), whereTerm );
					pagingScript = @" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY".F( skip, take );
				}

				var script = @"
{0}
SELECT CAST([{1}] AS nvarchar(max)) FROM ( SELECT DISTINCT [{1}] FROM [{2}].[{3}] WHERE ( {4} ) AND [{1}] IS NOT NULL ) AS [d] ORDER BY [{1}]{5};
".F(
totalCountScript,
column.EscapeBrackets( ),
schema.EscapeBrackets( ),
table.EscapeBrackets( ),
whereTerm,
pagingScript );
				// Applied to the whole script after formatting, so both queries are adjusted.
				script = transaction.Connection.Database.AdjustCollation( script );
				using( var reader = command.ExecuteQuery( script ) )
				{
					if( wantsTotalCountToo )
					{
						if( reader.HasRows && reader.Read( ) )
						{
							totalCount = reader.GetInt64( 0 );
						}
						// With no second result set the list stays empty while totalCount may
						// already be set.
						if( !reader.NextResult( ) )
						{
							return result;
						}

						while( reader.Read( ) )
						{
							// NULL values are excluded by the query, as in the distinct count.
							result.Add( reader.GetString( 0 ) );
						}//while (reader.Read())
					}
					else
					{
						if( reader.HasRows )
						{
							while( reader.Read( ) )
							{
								result.Add( reader.GetString( 0 ) );
							}//while (reader.Read())
						}
						// Without paging the count is simply the number of rows read.
						totalCount = result.Count;
					}
				}
			}
			return result;
		}

		//Reads pairs of _Id and matched text into the list.
		public static void Read( Reader reader, List<CriteriaMatch> list )
		{
			// Expects column 0 to be a uniqueidentifier and column 1 a non-null string.
			while( reader.Read( ) )
			{
				CriteriaMatch cmatch = new CriteriaMatch();
				cmatch._Id = reader.GetGuid(0);
				cmatch.Match = reader.GetString(1);
				list.Add(cmatch);
			}
		}
	} // DistinctCriteriaMatch
} // Sage.SQL
