// Plain stand-ins for the Estimating engine's connections (ConnectionFactory's "Estimating Database" and "Estimating Estimate" providers): that engine is not part of this code, so Open reports that it isn't here.
using System;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>Stand-in for the Estimating database connection: it keeps its settings; opening it, or any data access, throws NotSupportedException.</summary>
	internal class EstimatingDatabaseConnection : IDataConnection
	{
		private ConnectState _state = ConnectState.Unopened;

		public event ConnectionRefreshedEventHandler ConnectionRefreshed { add { } remove { } }

		public string DatabaseQualifier { get; set; } = string.Empty;

		public NameMode NamingMode { get; set; }

		public string UserID { get; set; } = string.Empty;

		public string Password { get; set; } = string.Empty;

		public ConnectState State
		{
			get { return _state; }
		}

		public IDataSchema Schema
		{
			get { throw NotHere(); }
		}

		public int TransactionGroup
		{
			get { throw NotHere(); }
		}

		public IDataTransaction CurrentTransaction
		{
			get { throw NotHere(); }
		}

		public void Open()
		{
			throw NotHere();
		}

		public void TestConnection()
		{
			throw NotHere();
		}

		public void Close()
		{
			_state = ConnectState.Closed;
		}

		public void CreateFile(string fileName, string dictionaryName, int fileCode)
		{
			throw NotHere();
		}

		public IDataCursor CreateCursor(string name)
		{
			throw NotHere();
		}

		public IDataCursor CreateCursor(string name, CursorMode mode, bool open_incompatible)
		{
			throw NotHere();
		}

		public IDataFormat CreateFormatter()
		{
			throw NotHere();
		}

		public IDataTransaction BeginTransaction()
		{
			throw NotHere();
		}

		public void SetKeepDataFilesOpen(bool bKeepDataFilesOpen)
		{
			throw NotHere();
		}

		private Exception NotHere()
		{
			return new NotSupportedException(string.Format("The Estimating engine ({0}) is not installed here.", GetType().Name));
		}
	}

	/// <summary>Stand-in for the Estimating estimate connection (see EstimatingDatabaseConnection).</summary>
	internal sealed class EstimatingDataConnection : EstimatingDatabaseConnection
	{
	}
}
