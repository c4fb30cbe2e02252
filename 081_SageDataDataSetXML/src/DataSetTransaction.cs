/*
 * Turns commit and rollback into change tracking on the connection's in-memory DataSet.
 * BeginTransaction must be called first with a DataSetConnection. Commit then calls AcceptChanges
 * on that connection's DataSetData, and Rollback calls RejectChanges on it, so neither can be used
 * before a connection is attached.
 */
using System;
using System.Data;
using System.Data.Common;

namespace Sage.Data.DataSetXML
{
	/// <summary>
	/// Summary description for DataSetTransaction.
	/// </summary>
	public class DataSetTransaction : IDbTransaction
	{
		IDbConnection _associatedConnection;

		public void BeginTransaction(IDbConnection assocConnection)
		{
			_associatedConnection = assocConnection;
		}

		public void Commit()
		{
			((DataSetConnection)_associatedConnection).DataSetData.AcceptChanges();
		}

		public IDbConnection Connection
		{
			get { return _associatedConnection; }
		}

		public System.Data.IsolationLevel IsolationLevel
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		public void Rollback()
		{
			((DataSetConnection)_associatedConnection).DataSetData.RejectChanges();
		}

		public void Dispose()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
