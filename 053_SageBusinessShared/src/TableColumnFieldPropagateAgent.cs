using System;
using System.Collections;
using System.Data;
using Sage.AOF;

namespace Sage.Business.Shared
{
	/// <summary>
	/// Propagates Changed values to a readonly column in another table
	/// </summary>
	[System.ComponentModel.Category("Business")]
	[System.ComponentModel.Description("Propagates changed values from one table column to another")]
	public class TableColumnFieldPropagateAgent : Sage.AOF.Agent
	{
		/// <summary>
		/// This stays null until it is assigned, and the change handler dereferences it on every
		/// column change.
		/// </summary>
		private Hashtable _sourceDestinationMapper;
		private string _sourceDataSetName = "";
		private string _sourceDataTableName = "";
		private string _destinationDataSetName = "";
		private string _destinationDataTableName = "";

		/// <summary>
		/// Default Constructor for the class.
		/// </summary>
		public TableColumnFieldPropagateAgent()
		{		
		}

		/// <summary>
		/// Assigns an event handler for column changed.
		/// </summary>
		protected override void OnActivate()
		{
			// Each activation adds another handler, so activating twice copies each change twice.
			DataTable dt = GetSourceTable(); 
			//When input changes, update the appropriate row and column
			if (dt != null)
				dt.ColumnChanged += new DataColumnChangeEventHandler(sourceDataTable_ColumnChanged);
		}

		/// <summary>
		/// Gets or sets the Working Set name for the source DataSet that contains 
		/// the desired source DataTable.
		/// </summary>
		public string SourceDataSetWorkingSetName
		{
			get { return _sourceDataSetName;	}
			set { _sourceDataSetName = value; }
		}
		
		/// <summary>
		/// Gets or sets the name of the source Table name within the DataSet or 
		/// Working Set.
		/// </summary>
		public string SourceDataTableName
		{
			get { return _sourceDataTableName; }
			set { _sourceDataTableName = value; }
		}

		/// <summary>
		/// Gets or sets the Working Set name for the destination DataSet that 
		/// contains the desired destination DataTable.
		/// </summary>
		public string DestinationDataSetWorkingSetName
		{
			get { return _destinationDataSetName;	}
			set { _destinationDataSetName = value; }
		}
		
		/// <summary>
		/// Gets or sets the name of the destination Table name within the DataSet 
		/// or Working Set.
		/// </summary>
		public string DestinationDataTableName
		{
			get { return _destinationDataTableName; }
			set { _destinationDataTableName = value; }
		}

		/// <summary>
		/// Gets the source Column Name and Destination Column Name hashtable. 
		/// Source column name is used as the key.
		/// </summary>
		public Hashtable ColumnMappingTable
		{
			get	{ return _sourceDestinationMapper; }
			set { _sourceDestinationMapper = value; }
		}

		/// <summary>
		/// The agent class retrieves the original DataTable from the workingset
		/// </summary>
		private DataTable GetSourceTable()
		{
			return GetDataSetDataTable(SourceDataSetWorkingSetName, SourceDataTableName);
		}
		/// <summary>
		/// The agent class retrieves the destination DataTable from the workingset
		/// </summary>
		private DataTable GetDestinationTable()
		{
			return GetDataSetDataTable(DestinationDataSetWorkingSetName, DestinationDataTableName);
		}
		private DataTable GetDataSetDataTable(string sWSDSName, string sDTName)
		{
			DataTable dtTable = null;
			DataSet ds = null;

			if ((sWSDSName != null) && (sWSDSName.Length > 0) && this.workingSet.Contains(sWSDSName))
				ds = (DataSet)workingSet.GetValue(sWSDSName);

			if ((ds != null) && (sDTName != null) && (sDTName.Length > 0) && ds.Tables.Contains(sDTName))
				dtTable = ds.Tables[sDTName];

			if ((dtTable == null) && (sDTName != null) && (sDTName.Length > 0) && this.workingSet.Contains(sDTName))
				dtTable = (DataTable) workingSet.GetValue(sDTName);
			
			return dtTable;
		}
		#region Table Event Handlers
		/// <summary>
		/// Event handler for when a source column changed, to update the mapped destination column
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sourceDataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			// A null ColumnMappingTable throws here on the first change to any source column.
			if(ColumnMappingTable.Contains(e.Column.ColumnName) )
			{
				string destinationColumnName = (string)ColumnMappingTable[e.Column.ColumnName];
				DataTable dt = GetDestinationTable();

				if(dt != null)
				{
					// The mapped destination column must exist, or the indexer returns null and
					// this throws. Read-only destinations are skipped.
					if (!dt.Columns[destinationColumnName].ReadOnly )
					{
						// The change always goes into the first destination row, so an empty
						// destination table throws; the proposed value is copied before the source
						// commits it.
						dt.Rows[0][destinationColumnName] = e.ProposedValue;
						dt.Rows[0].EndEdit();
					}
				}
			}
		}
		#endregion
	}
}
