using System;
using System.Data;
using System.Xml;

namespace Sage.Business.Shared
{
	/// <summary>
	/// Base of the agents that change a DataTable from the row nodes of an xml node held in the
	/// working set: each child node of NodeType is applied; a child of ConditionalNodeType is
	/// applied only where its Condition attribute (a DataTable filter) selects a row.
	/// </summary>
	public abstract class XmlUpdatesBaseAgent : Sage.AOF.Agent
	{
		private string _dataSetWorkingSetName;
		private string _dataTableName;

		protected override void OnActivate()
		{
			XmlNode parent = this.workingSet.GetValue(this.XmlNodeName) as XmlNode;
			DataTable dt = GetTable();
			if(parent == null || dt == null)
				return;

			foreach(XmlNode node in parent.ChildNodes)
			{
				if(node.Name == NodeType)
				{
					UpdateFromNode(node, dt);
				}
				else if(node.Name == ConditionalNodeType)
				{
					XmlAttribute condition = node.Attributes["Condition"];
					if(condition == null || dt.Select(condition.Value).Length > 0)
						UpdateFromNode(node, dt);
				}
			}
		}

		private DataTable GetTable()
		{
			DataSet ds = null;
			if(!string.IsNullOrEmpty(DataSetWorkingSetName) && this.workingSet.Contains(DataSetWorkingSetName))
				ds = this.workingSet.GetValue(DataSetWorkingSetName) as DataSet;
			if(ds != null && !string.IsNullOrEmpty(DataTableName) && ds.Tables.Contains(DataTableName))
				return ds.Tables[DataTableName];
			if(!string.IsNullOrEmpty(DataTableName) && this.workingSet.Contains(DataTableName))
				return this.workingSet.GetValue(DataTableName) as DataTable;
			return null;
		}

		protected abstract void UpdateFromNode(XmlNode node, DataTable dt);

		public abstract string XmlNodeName { get; set; }

		protected abstract string NodeType { get; }

		protected abstract string ConditionalNodeType { get; }

		[System.ComponentModel.Description("The name of a WorkingSet value that is the DataSet to change")]
		public string DataSetWorkingSetName
		{
			get { return _dataSetWorkingSetName; }
			set { _dataSetWorkingSetName = value; }
		}

		[System.ComponentModel.Description("The table of the DataSet to change, or the name of a WorkingSet value that is the DataTable")]
		public string DataTableName
		{
			get { return _dataTableName; }
			set { _dataTableName = value; }
		}
	}
}
