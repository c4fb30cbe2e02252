using System;
using System.Data;
using Sage.Business.CRE.Internal;

namespace Sage.Business.CRE
{
	/// <summary>
	/// One row of a company table, read by column name.
	/// </summary>
	public class CompanyClass
	{
		private readonly DataRow _row;

		public CompanyClass(DataRow row)
		{
			_row = row;
		}

		public string CompanyId { get { return Value(Constants.CompanyId); } }
		public string CompanyName { get { return Value(Constants.CompanyName); } }

		protected string Value(string column)
		{
			return _row.Table.Columns.Contains(column) ? Convert.ToString(_row[column]) : string.Empty;
		}
	}
}
