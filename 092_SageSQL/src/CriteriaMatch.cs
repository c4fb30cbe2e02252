using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;

using Sage.ExtensionMethods;
using Sage.PersistentStorage.Interfaces;

namespace Sage.SQL
{
	public class CriteriaMatch
	{
		#region Properties
		public Guid _Id { get; set; }
		public string Match { get; set; }
		#endregion

		#region ToString
		public override string ToString( )
		{
			return Match;
		}
		#endregion

		#region Select
		//We want to return two columns: _Id and the column we searched for a match, for example: Select _Id, FirstName
		public static List<CriteriaMatch> Select( Transaction transaction, string schema, string table, string column, WhereTerm whereTerm, int skip, int take, out long totalCount )
		{
			var result = new List<CriteriaMatch>();
			totalCount = 0;
			using( var command = transaction.CreateCommand( ) )
			{
				// Paging arguments decide whether a total is fetched and which page of rows is
				// read.
				var wantsTotalCountToo = ( skip != 0 || take != int.MaxValue );
				whereTerm.BindParameters( command );
				var totalCountScript = "";
				var pagingScript = "";
				if( wantsTotalCountToo )
				{
					// Counts all matching rows, not only the requested page.
					totalCountScript = @"SELECT COUNT_BIG(*) FROM [{0}].[{1}] WHERE {2};".F( schema.EscapeBrackets( ), table.EscapeBrackets( ), whereTerm );
					pagingScript = @" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY".F( skip, take );
				}

				// The table must have an _Id uniqueidentifier column, read first by Read.
				var script = @"
{0}
SELECT [_Id], CAST([{1}] AS nvarchar(max)) FROM [{2}].[{3}] WHERE {4} ORDER BY [{1}]{5};
".F(
totalCountScript,
column.EscapeBrackets( ),
schema.EscapeBrackets( ),
table.EscapeBrackets( ),
whereTerm,
pagingScript );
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
						Read(reader, result);
					}
					else
					{
						if( reader.HasRows )
						{
							Read(reader, result);
						}
						// Without paging the count is simply the number of rows read.
						totalCount = result.Count;
					}
				}
			}
			return result;
		}
		//This one is just like Select but is used when we have to display more than 1 column
		//(in the calling code it will feel like it was Select that returned more than 1 column).
		public static void Read( Reader reader, List<CriteriaMatch> list )
		{
			// Column 0 must be a uniqueidentifier and column 1 a non-null string, or the Get calls
			// throw.
			while( reader.Read( ) )
			{
				CriteriaMatch cmatch = new CriteriaMatch();
				cmatch._Id = reader.GetGuid(0);
				cmatch.Match = reader.GetString(1);
				list.Add(cmatch);
			}
		}
		#endregion
	} // CriteriaMatch
} // Sage.SQL
