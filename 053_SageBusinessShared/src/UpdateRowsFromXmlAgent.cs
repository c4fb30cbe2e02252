using System;
using System.Data;
using System.Xml;

namespace Sage.Business.Shared
{
	/// <summary>
	/// Updates database rows from UpdateRows xml node.
	/// </summary>
	[System.ComponentModel.Category("Business")]
	[System.ComponentModel.Description("Updates database rows based on an UpdateRows xml node")]
	public class UpdateRowsFromXmlAgent : XmlUpdatesBaseAgent
	{
		private string _xmlNodeName = "UpdateRowsNode";

		/// <summary>
		/// Constructor
		/// </summary>
		public UpdateRowsFromXmlAgent()
		{		
		}

		/// <summary>
		/// Updates rows based on the xml node
		/// </summary>
		/// <param name="node">The XmlNode with the UpdateRows element</param>
		/// <param name="dt">The DataTable to update</param>
		protected override void UpdateFromNode(XmlNode node, DataTable dt)
		{
			string select = "";
			// Without a Select attribute every row in the table is updated.
			XmlAttribute selectAttribute = node.Attributes["Select"];
			if(selectAttribute != null)
			{
				select = selectAttribute.Value;
			}
			
			UpdateRows(GetRowsForUpdate(dt, select), node);
		}
		
		/// <summary>
		/// Updates rows in the DataTable for changes from the Xml node children.
		/// </summary>
		/// <param name="rows">The rows to update.</param>
		/// <param name="node">The XmlNode with the UpdateRows element</param>
		private static void UpdateRows(DataRow[] rows, XmlNode node)
		{
			foreach(DataRow row in rows)
			{
				foreach(XmlNode childNode in node.ChildNodes)
				{
					if(row.Table.Columns.Contains(childNode.Name) )
					{
						try
						{
							// As with inserts, a text that does not convert to the column type
							// is passed on, unless it is empty, which leaves the value unchanged.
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
			}
		}

		/// <summary>
		/// Gets the rows for update based on the Select condition.
		/// </summary>
		/// <param name="dt">The DataTable containing the rows.</param>
		/// <param name="select">The Select statement used to determine what rows are updated.</param>
		/// <returns></returns>
		private static DataRow[] GetRowsForUpdate(DataTable dt, string select)
		{
			DataRow[] rows = null;
			if(select.Length>0)
				rows = dt.Select(select);
			else
			{
				rows = new DataRow[dt.Rows.Count];
				// The rows are copied into an array, so the loop works on a fixed list of rows.
				dt.Rows.CopyTo(rows, 0);
			}
			return rows;
		}

		/// <summary>
		/// The name of the xml node to use for row selection.
		/// </summary>
		[System.ComponentModel.Description("The name of a WorkingSet value that contains an XmlNode to use for the update")]
		public override string XmlNodeName
		{
			get { return _xmlNodeName; }
			set { _xmlNodeName = value; }
		}

		/// <summary>
		/// The XmlNode element name to identify UpdateRows elements in the XmlNode.
		/// </summary>
		protected override string NodeType
		{
			get { return "UpdateRow"; }
		}

		/// <summary>
		/// The XmlNode element name to identify conditional UpdateRows elements in the XmlNode.
		/// </summary>
		protected override string ConditionalNodeType
		{
			get { return "ConditionalUpdateRow"; }
		}
	}
}
