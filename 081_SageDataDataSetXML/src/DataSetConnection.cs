/*
 * Gives database-style access to a DataSet kept in memory. The connection string names an XML
 * file, and Open reads that file into a DataSet once, unless DataSetData already holds one, then
 * marks the connection open. Close only changes the state, so the DataSet and its edits stay for
 * the next Open. ChangeDatabase drops the DataSet and loads another file.
 */
using System;
using System.Data;
using System.IO;

namespace Sage.Data.DataSetXML
{
	/// <summary>
	/// Connection over a DataSet held in memory, loaded from the DataSet XML file named by the
	/// connection string ("filename=...") or handed in through DataSetData.
	/// </summary>
	public class DataSetConnection : IDbConnection
	{
		string _connectionString = string.Empty;
		string _filename;
		ConnectionState _state = ConnectionState.Closed;
		DataSet _dataSet;

		public DataSetConnection() {}

		public DataSetConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public DataSet DataSetData
		{
			get { return _dataSet; }
			set { _dataSet = value; }
		}

		public string ConnectionString
		{
			get { return _connectionString; }
			set
			{
				// Null becomes empty. Each ';'-separated pair whose key, the text before the first
				// '=', trims to "filename" in any case sets the file name, and the last such pair
				// wins: "FileName = a.xml; x=1" gives "a.xml". Setting the connection string does
				// not reload a DataSet that is already loaded.
				_connectionString = value ?? string.Empty;
				_filename = null;
				foreach (string pair in _connectionString.Split(';'))
				{
					int i = pair.IndexOf('=');
					if (i > 0 && pair.Substring(0, i).Trim().ToLower() == "filename")
					{
						_filename = pair.Substring(i + 1).Trim();
					}
				}
			}
		}

		public int ConnectionTimeout
		{
			get { return 0; }
		}

		public string Database
		{
			get { return _filename; }
		}

		public ConnectionState State
		{
			get { return _state; }
		}

		public void Open()
		{
			if (_dataSet == null)
			{
				if (string.IsNullOrEmpty(_filename) || !File.Exists(_filename))
				{
					throw new DataSetXMLException("DataSet XML file not found: " + _filename);
				}
				_dataSet = new DataSet();
				_dataSet.ReadXml(_filename, XmlReadMode.Auto);
				// Marks the loaded rows as unchanged, so only later edits show up as changes.
				_dataSet.AcceptChanges();
			}
			_state = ConnectionState.Open;
		}

		public void Close()
		{
			_state = ConnectionState.Closed;
		}

		public void ChangeDatabase(string databaseName)
		{
			Close();
			// Dropping the DataSet makes Open read the new file instead of reusing the old data.
			_dataSet = null;
			ConnectionString = "filename=" + databaseName;
			Open();
		}

		public IDbTransaction BeginTransaction()
		{
			DataSetTransaction transaction = new DataSetTransaction();
			transaction.BeginTransaction(this);
			return transaction;
		}

		public IDbTransaction BeginTransaction(IsolationLevel il)
		{
			return BeginTransaction();
		}

		public IDbCommand CreateCommand()
		{
			return new DataSetCommand(string.Empty, this);
		}

		public void Dispose()
		{
			Close();
		}
	}
}
