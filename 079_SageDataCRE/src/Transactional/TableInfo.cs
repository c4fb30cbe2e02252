/*
 * Names one table by its name, header or record type, and number. Clone copies all three fields,
 * so renaming a clone leaves the original's name unchanged.
 */
using System;
using Sage.Data.CRE;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Summary description for TableInfo.
	/// </summary>
	internal class TableInfo : ICloneable
	{
		public string TableName;
		public TableTypes TableType;
		public int TableNum;

		public TableInfo()
		{
			TableName = String.Empty;
			TableType = TableTypes.Unknown;
			TableNum = 0;
		}

		#region ICloneable Members

		public object Clone()
		{
			TableInfo info = new TableInfo();
			info.TableName = this.TableName;
			info.TableType = this.TableType;
			info.TableNum = this.TableNum;

			return info;
		}

		#endregion
	}
}
