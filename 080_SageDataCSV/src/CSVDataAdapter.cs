using System;
using System.Data;
using System.Data.Common;

namespace Sage.Data.CSV
{
	/// <summary>
	/// Summary description for CSVDataAdapter.
	/// </summary>
	public class CSVDataAdapter : DbDataAdapter, IDataAdapter, IDbDataAdapter
	{
		private CSVCommand _selectCommand;
		private CSVCommand _insertCommand;
		private CSVCommand _deleteCommand;
		private CSVCommand _updateCommand;

		public int Fill(DataSet dataSet)
		{
			if (this._selectCommand == null) { throw new ApplicationException("Command Not initialized"); }
			if (this._selectCommand.Connection == null) { throw new ApplicationException("Connection Not initialized"); }

			int recordsAffected;

			object loValue = _selectCommand.Execute(out recordsAffected);

			// Table results replace any table of the same name in the target; any other value is
			// wrapped in a one-cell "Scalar" table.
			if (loValue.GetType() == typeof(DataSet))
			{
				foreach (DataTable dt in ((DataSet)loValue).Tables)
				{
					if (dataSet.Tables.Contains(dt.TableName))
					{
						dataSet.Tables.Remove(dt.TableName);
					}
					dataSet.Tables.Add(dt.Copy());
					// The filled rows are those already in the file, so Update does not insert
					// them again.
					dataSet.Tables[dt.TableName].AcceptChanges();
				}
			}
			else
			{
				if (dataSet.Tables.Contains("Scalar"))
				{
					dataSet.Tables.Remove("Scalar");
				}
				DataTable dt = new DataTable("Scalar");
				dt.Columns.Add("Scalar");
				DataRow drScalar = dt.NewRow();
				// A null result from Execute fails on the GetType call above before this point is
				// reached.
				drScalar[0] = loValue;
				dt.Rows.Add(drScalar);
				dataSet.Tables.Add(dt);
			}

			return recordsAffected;
		}

		/// <summary>
		/// Each added or modified row is inserted through the insert command, one parameter per
		/// column by name, and then accepted; the return value is always 0.
		/// </summary>
		public int Update(DataSet dataSet)
		{
			int recordsAffected;
			foreach (DataRow loRow in dataSet.Tables[0].Rows)
			{
				// Unchanged rows are in the file already, and a deleted row has no values to read.
				if (loRow.RowState == DataRowState.Unchanged || loRow.RowState == DataRowState.Deleted)
				{
					continue;
				}
				foreach (DataColumn loCol in dataSet.Tables[0].Columns)
				{
					((IDataParameter)_insertCommand.Parameters[loCol.ColumnName]).Value = loRow[loCol.ColumnName];
				}
				// Every Execute rewrites the whole file, so the cost grows with rows times file
				// size.
				this._insertCommand.Execute(out recordsAffected);
				loRow.AcceptChanges();
			}
			return 0;
		}

		public new IDbCommand UpdateCommand
		{
			get
			{
				return _updateCommand;
			}
			set
			{
				this._updateCommand = (CSVCommand)value;
			}
		}

		public new IDbCommand SelectCommand
		{
			get
			{
				return _selectCommand;
			}
			set
			{
				this._selectCommand = (CSVCommand)value;
			}
		}

		public new IDbCommand DeleteCommand
		{
			get
			{
				return _deleteCommand;
			}
			set
			{
				this._deleteCommand = (CSVCommand)value;
			}
		}

		public new IDbCommand InsertCommand
		{
			get
			{
				return _insertCommand;
			}
			set
			{
				this._insertCommand = (CSVCommand)value;
			}
		}

	}
}
