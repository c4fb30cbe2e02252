/*
 * Looks up the file codes for one filename extension in FileCodeByFilenameExtensionListView,
 * inside a transaction opened through the server's UsingWithDeadLockRetryTransaction on the
 * injected connection. It builds an equality filter on the extension and an ascending FileCode
 * order. It then copies each non-null code into a collection that is returned to the caller.
 */
using Sage.BISQL;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using static Sage.ALLAREL.dbo.FileCodeByFilenameExtensionListView;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
	/// <summary>
	/// SQL implementation for Getting <see cref="FileCodeByFilenameExtensionListView"/> information
	/// </summary>
	public class FileCodeByFilenameExtensionSQLRepository : IFileCodeByFilenameExtensionSQLRepository
	{
		private readonly ISQLConnection _connection;
		private readonly IServer _server;
		/// <summary>
		/// Constructor for <see cref="FileCodeByFilenameExtensionSQLRepository"/>.
		/// </summary>
		/// <param name="connect">The connection.</param>
		/// <param name="server">The server.</param>
		public FileCodeByFilenameExtensionSQLRepository(ISQLConnection connect, IServer server)
		{
			_connection = connect;
			_server = server;
		}

		/// <inheritdoc/>
		public IEnumerable<int> GetValidFileCodes(string filenameExtension)
		{
			// Starts as an empty Collection so that an extension with no matching rows yields an
			// empty sequence; the cast in the loop relies on this type.
			IEnumerable<int> output = new Collection<int>();

			_server.UsingWithDeadLockRetryTransaction(_connection.Database, transaction =>
			{
				var filters = new WhereTerms(DyadicOperator.And);
				// A single equality term on FilenameExtension; the And operator only matters if
				// more terms are added.
				filters.Add("FilenameExtension", ComparisonOperator.Equals, false, filenameExtension);

				var orderByTerms = new OrderByTerms(0, int.MaxValue);
				// Rows come back sorted by FileCode, so codes 7, null, 3 give the output 3, 7;
				// duplicate codes are kept.
				orderByTerms.Add(SQLColumns.FileCode, OrderByDirection.Ascending);

				var fileCodeList = SelectEnhancedList_WithCriteriaOrderBy(transaction, filters, orderByTerms);

				foreach (var fileCode in fileCodeList)
				{
					// Rows with a null FileCode are dropped rather than added to the output.
					if (fileCode.FileCode != null)
					{
						((Collection<int>)output).Add((int)(fileCode.FileCode ?? -1));
					}
				}
			});

			return output;
		}
	}
}
