using System.Data;
using Sage.Business.CRE.Internal;

namespace Sage.Business.CRE
{
	/// <summary>
	/// One row of a company and data folder table, read by column name.
	/// </summary>
	public class CompanyAndFolderClass : CompanyClass
	{
		public CompanyAndFolderClass(DataRow row) : base(row)
		{
		}

		public string DataFolderId { get { return Value(Constants.DataFolderId); } }
		public string DataFolderPath { get { return Value(Constants.DataFolderPath); } }
		public string DataFolderDescription { get { return Value(Constants.DataFolderDescription); } }
	}
}
