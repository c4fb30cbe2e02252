/*
 * Answers queries from the DataSet held by a DataSetConnection. Execute picks either the whole set
 * or one named table, copies it and counts its rows. ExecuteNonQuery, ExecuteReader and
 * ExecuteScalar each call Execute and differ only in what they return. Parameters, timeout and
 * transaction are stored but not read by Execute.
 */
using System;
using System.Data;

namespace Sage.Data.DataSetXML
{
	/// <summary>
	/// Command over a DataSetConnection. The command text names a table of the connection's
	/// DataSet; "*" or an empty text returns the whole DataSet. Results are copies.
	/// </summary>
	public class DataSetCommand : IDbCommand
	{
		string _commandText = string.Empty;
		CommandType _commandType = CommandType.Text;
		DataSetConnection _connection;
		DataSetParameterCollection _parameters = new DataSetParameterCollection();

		public DataSetCommand() {}

		public DataSetCommand(string commandText, DataSetConnection connection)
		{
			_commandText = commandText;
			_connection = connection;
		}

		public object Execute(out int recordsAffected)
		{
			if (_connection == null) { throw new DataSetCommandException("invalid connection."); }
			// Opening here lets a caller run the command without calling Open first; the DataSet
			// is read only after this.
			if (_connection.State != ConnectionState.Open) { _connection.Open(); }

			DataSet source = _connection.DataSetData;
			// A null text counts as empty and surrounding spaces are dropped, so " * " returns
			// every table.
			string tableName = (_commandText ?? string.Empty).Trim();
			DataSet result;
			if (tableName.Length == 0 || tableName == "*")
			{
				result = source.Copy();
			}
			else
			{
				if (!source.Tables.Contains(tableName))
				{
					throw new DataSetCommandException("Unknown table: " + tableName);
				}
				// The single-table result keeps the source DataSet's name, and Copy takes both
				// schema and rows, so changes to the result leave the connection's data untouched.
				result = new DataSet(source.DataSetName);
				result.Tables.Add(source.Tables[tableName].Copy());
			}

			recordsAffected = 0;
			// This is the total row count over all returned tables; for example, tables of 3 and 5
			// rows give 8.
			foreach (DataTable table in result.Tables) { recordsAffected += table.Rows.Count; }
			return result;
		}

		public string CommandText
		{
			get { return _commandText; }
			set { _commandText = value; }
		}

		public int CommandTimeout
		{
			get { return 0; }
			set {}
		}

		public CommandType CommandType
		{
			get { return _commandType; }
			set { _commandType = value; }
		}

		public IDbConnection Connection
		{
			get { return _connection; }
			set { _connection = (DataSetConnection)value; }
		}

		public IDataParameterCollection Parameters
		{
			get { return _parameters; }
		}

		public IDbTransaction Transaction { get; set; }

		public UpdateRowSource UpdatedRowSource
		{
			get { return UpdateRowSource.None; }
			set {}
		}

		public void Cancel() {}

		public void Prepare() {}

		public IDbDataParameter CreateParameter()
		{
			return new DataSetParameter();
		}

		public int ExecuteNonQuery()
		{
			int recordsAffected;
			Execute(out recordsAffected);
			return recordsAffected;
		}

		public IDataReader ExecuteReader()
		{
			int recordsAffected;
			DataSet results = (DataSet)Execute(out recordsAffected);
			DataSetDataReader reader = new DataSetDataReader();
			reader.Fill(results, recordsAffected, _connection);
			return reader;
		}

		public IDataReader ExecuteReader(CommandBehavior behavior)
		{
			return ExecuteReader();
		}

		public object ExecuteScalar()
		{
			int recordsAffected;
			DataSet results = (DataSet)Execute(out recordsAffected);
			// Only the first column of the first row of the first table is returned, and an empty
			// result gives null.
			if (results.Tables.Count > 0 && results.Tables[0].Rows.Count > 0)
			{
				return results.Tables[0].Rows[0][0];
			}
			return null;
		}

		public void Dispose() {}
	}
}
