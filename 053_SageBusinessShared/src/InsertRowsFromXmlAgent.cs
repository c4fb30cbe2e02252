using System;
using System.Data;
using System.Xml;

namespace Sage.Business.Shared
{
	/// <summary>
	/// Inserts database rows from InsertRows xml node.
	/// </summary>
	[System.ComponentModel.Category("Business")]
	[System.ComponentModel.Description("Inserts database rows based on an InsertRows xml node")]
	public class InsertRowsFromXmlAgent : XmlUpdatesBaseAgent
	{
		private string _xmlNodeName = "InsertRowsNode";

		/// <summary>
		/// Constructor
		/// </summary>
		public InsertRowsFromXmlAgent()
		{
		}

		/// <summary>
		/// Inserts row into the table based on the xml node
		/// </summary>
		/// <param name="node">The XmlNode with the InsertRows element</param>
		/// <param name="dt">The DataTable to insert into</param>
		protected override void UpdateFromNode(XmlNode node, DataTable dt)
		{
			InsertRow(dt, node);
		}
		
		/// <summary>
		/// Inserts data into a table.
		/// </summary>
		/// <param name="node">The XmlNode with the InsertRows element</param>
		/// <param name="table">The DataTable to update</param>
		private static void InsertRow(DataTable table, XmlNode node)
		{
			DataRow row = table.NewRow();
			// Only child elements whose names match a column are copied; any others are ignored.
			foreach(XmlNode childNode in node.ChildNodes)
			{
				if(row.Table.Columns.Contains(childNode.Name) )
				{
					try
					{
						// Values are assigned as strings, so the DataTable converts them to the
						// column type; a text that does not convert is passed on, unless it is
						// empty, which leaves the column's default.
						row[childNode.Name] = childNode.InnerText;
					}
					catch(ArgumentException ex)
					{
						if(childNode.InnerText.Length > 0 && (ex.InnerException is FormatException || ex.InnerException is InvalidCastException || ex.InnerException is OverflowException))
							throw;
						//Readonly Column - Ignore
					}
				}
			}

			// The row is added even if no child matched, which inserts a row of default values.
			table.Rows.Add(row);
		}

		/// <summary>
		/// The name of the xml node to use for row selection.
		/// </summary>
		[System.ComponentModel.Description("The name of a WorkingSet value that contains an XmlNode to use for the insert")]
		public override string XmlNodeName
		{
			get { return _xmlNodeName; }
			set { _xmlNodeName = value; }
		}

		/// <summary>
		/// The XmlNode element name to identify InsertRows elements in the XmlNode.
		/// </summary>
		protected override string NodeType
		{
			get { return "InsertRow"; }
		}

		/// <summary>
		/// The XmlNode element name to identify conditional InsertRows elements in the XmlNode.
		/// </summary>
		protected override string ConditionalNodeType
		{
			get { return "ConditionalInsertRow"; }
		}
	}
}
