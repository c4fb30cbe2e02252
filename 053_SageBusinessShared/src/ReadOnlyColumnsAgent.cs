using System;
using System.Data;
using System.Collections.Specialized;

namespace Sage.Business.Shared
{
	/// <summary>
	/// Manages table row read-only state (and corresponsing control field state). 
	/// This allows a user to be locked out from editting the database until 
	/// modifying via other means like a button.
	/// </summary>
	[System.ComponentModel.Category("Business")]
	[System.ComponentModel.Description("Sets specified column to read-only")]
	public class ReadOnlyColumnsAgent : Sage.AOF.Agent
	{
		private string _sDataSetName = "";
		private string _sDataTableName = "";
		private StringCollection _scReadOnlyColumns = new StringCollection();

		/// <summary>
		/// Default Constructor for the class.
		/// </summary>
		public ReadOnlyColumnsAgent()
		{		
		}

		/// <summary>
		/// Sets the configured columns of the DataTable to read-only.
		/// </summary>
		protected override void OnActivate()
		{
			DataTable dt = GetTable(); 
			// If the table cannot be found, the agent does nothing.
			if (dt != null)
			{
				// An unknown column name gives a null column and throws, so every configured name
				// must exist in the table.
				foreach (string sColToUpdate in _scReadOnlyColumns)
					dt.Columns[sColToUpdate].ReadOnly = true;
			}
		}

		/// <summary>
		/// Gets or sets the Working Set name for the DataSet that contains the 
		/// desired DataTable.
		/// </summary>
		public string DataSetWorkingSetName
		{
			get { return _sDataSetName;	}
			set { _sDataSetName = value; }
		}
		
		/// <summary>
		/// Gets or sets the name of the Table name within the DataSet or Working 
		/// Set.
		/// </summary>
		public string DataTableName
		{
			get { return _sDataTableName; }
			set { _sDataTableName = value; }
		}
		
		/// <summary>
		/// Gets the collection of column names that will be disabled from changes 
		/// on the UI.
		/// </summary>
		public StringCollection ReadOnlyColumns
		{
			get	{ return _scReadOnlyColumns; }
		}

		/// <summary>
		/// Gets the DataTable defined by properties DataSetWorkingSetName and 
		/// DataTableName.
		/// </summary>
		/// <returns>The defined DataTable.</returns>
		private DataTable GetTable()
		{
			return GetDataSetDataTable(DataSetWorkingSetName, DataTableName);
		}

		private DataTable GetDataSetDataTable(string sWSDSName, string sDTName)
		{
			DataTable dtTable = null;
			DataSet ds = null;

			// The DataSet lookup takes priority; the table name alone is tried against the working
			// set only when the DataSet lookup fails.
			if ((sWSDSName != null) && (sWSDSName.Length > 0) && this.workingSet.Contains(sWSDSName))
				ds = (DataSet)workingSet.GetValue(sWSDSName);

			if ((ds != null) && (sDTName != null) && (sDTName.Length > 0) && ds.Tables.Contains(sDTName))
				dtTable = ds.Tables[sDTName];

			// The same name serves as a table within the DataSet and as a working set key for a
			// standalone table.
			if ((dtTable == null) && (sDTName != null) && (sDTName.Length > 0) && this.workingSet.Contains(sDTName))
				dtTable = (DataTable) workingSet.GetValue(sDTName);
			
			return dtTable;
		}
	}
}
