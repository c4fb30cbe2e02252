using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.Xml;
using System.IO;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Diagnostics;

namespace Sage.Business.Shared
{
	/// <summary>
	/// Xml data updates driver that uses update and insert agents.
	/// </summary>
	[System.ComponentModel.Category("Business")]
	[System.ComponentModel.Description("Takes an XML node that contains UpdateRows and InsertRows nodes and processes the record inserts and updates")]
	public class XmlDataUpdatesAgent : Sage.AOF.Agent
	{
		private bool _bTrialRun;
		private bool _bRequireNode = true;
		private string _xmlNodeName = "XmlDataUpdatesNode";

		/// <summary>
		/// Constructor
		/// </summary>
		public XmlDataUpdatesAgent()
		{
		}

		/// <summary>
		/// Gets the node from the working set and processes it
		/// </summary>
		protected override void OnActivate()
		{
			ArgumentValidator.ValidateNonEmptyString(this.XmlNodeName, "XmlNodeName", this.GetType().Name);

			if(this.workingSet.Contains(this.XmlNodeName))
			{

				// The results of both passes are wrapped in a single NodesProcessed element and
				// stored as a string under XmlNodesProcessed.
				StringWriter sw = new StringWriter();
				XmlTextWriter tw = new XmlTextWriter(sw);
				tw.WriteStartElement("NodesProcessed");

				XmlNode node = (XmlNode)this.workingSet.GetValue(this.XmlNodeName);

				// Updates are processed before inserts.
				tw.WriteRaw(this.ProcessUpdateNodes(node));
				tw.WriteRaw(this.ProcessInsertNodes(node));
				tw.WriteEndElement();
				tw.Flush();
				tw.Close();
				this.workingSet.SetValue("XmlNodesProcessed", sw.ToString() );
			}
			else if(this.RequireXmlNode) //required but not defined
			{
				// When RequireXmlNode is false, a missing node is skipped silently and
				// XmlNodesProcessed is left unchanged.
				throw new ArgumentNullException(this.XmlNodeName, string.Format("The working set does not contain the value {0}", this.XmlNodeName));
			}
		}

		/// <summary>
		/// Parses Update and Insert nodes from a command node.
		/// </summary>
		/// <param name="commandNode">The node with the update and insert nodes.</param>
		/// <param name="inputParams">Hashtable of input parameters.</param>
		/// <param name="wsValuePrefix">The working set value prefix.</param>
		private static void ParseCommand(XmlNode commandNode, Hashtable inputParams, string wsValuePrefix)
		{
			//Add service to input param list
			string serviceKeyName = wsValuePrefix + "_Service";
			// Keys take the form prefix_Service, prefix_Command, prefix_InputParams and
			// prefix_ReturnParams, e.g. "GetDataForXmlUpdate_Service".
			XmlAttribute serviceName = commandNode.Attributes["Service"];
			if(serviceName != null)
				inputParams.Add(serviceKeyName, serviceName.Value);
			else
				throw new XmlException(string.Format("The {0} node is missing the required Service attribute.", commandNode.Name));

			//Add command to input param list
			string commandKeyName = wsValuePrefix + "_Command";
			XmlAttribute command = commandNode.Attributes["Command"];
			if(command != null)
				inputParams.Add(commandKeyName, command.Value);
			else
				throw new XmlException(string.Format("The {0} node is missing the required Command attribute.", commandNode.Name));

			// The ".//" search matches InputParam elements at any depth below the command node.
			XmlNodeList inputParamNodes = commandNode.SelectNodes(".//InputParam");

			//Add inputparams to input param list
			StringCollection inputParamNames = new StringCollection();
			foreach(XmlNode inputParamNode in inputParamNodes)
			{
				// An InputParam without a Name attribute throws a NullReferenceException rather
				// than an XmlException.
				inputParamNames.Add(inputParamNode.Attributes["Name"].Value);
				//Pass static values too if set
				XmlAttribute paramValue = inputParamNode.Attributes["Value"];
				if(paramValue != null && paramValue.Value.Length > 0)
				{
					// A static value is keyed by its bare name, so it can clash with another
					// parameter or with a prefixed key and make Add throw.
					inputParams.Add(inputParamNode.Attributes["Name"].Value, paramValue.Value);
				}
			}
			if(inputParamNames.Count > 0)
			{
				string[] paramArray = new string[inputParamNames.Count];
				inputParamNames.CopyTo(paramArray, 0);
				inputParams.Add(wsValuePrefix + "_InputParams", paramArray);
			}

			XmlNodeList returnParamNodes = commandNode.SelectNodes(".//ReturnParam");

			//Add returnparams to input param list
			StringCollection returnParamNames = new StringCollection();
			foreach(XmlNode returnParamNode in returnParamNodes)
			{
				returnParamNames.Add(returnParamNode.Attributes["Name"].Value);
			}
			if(returnParamNames.Count > 0)
			{
				string[] paramArray = new string[returnParamNames.Count];
				returnParamNames.CopyTo(paramArray, 0);
				inputParams.Add(wsValuePrefix + "_ReturnParams", paramArray);
			}
		}

		/// <summary>
		/// Processes the UpdateRows nodes in the working set.
		/// </summary>
		/// <param name="parentNode">The working set parent XmlNode.</param>
		/// <returns>The processed updates</returns>
		private string ProcessUpdateNodes(XmlNode parentNode)
		{
			string nodesProcessed = "";

			XmlNodeList updateRowNodes = null;
			// A document's root element is named first, because the relative path needs that
			// element as its step.
			if(parentNode is XmlDocument)
			{
				XmlNodeReader reader = new XmlNodeReader(parentNode);
				reader.MoveToContent();
				updateRowNodes = parentNode.SelectNodes(string.Format("{0}/UpdateRows", reader.Name));
			}
			else
			{
				updateRowNodes = parentNode.SelectNodes("./UpdateRows");
			}
			//run through all UpdateRow nodes
			foreach(XmlNode node in updateRowNodes)
			{
				Hashtable	inputParams = new Hashtable();
				inputParams.Add("UpdateRowsNode", node);
				
				//Get GetCommand nodes for the UpdateRows node
				XmlNode getCommand = node.SelectSingleNode("./GetCommand");
				if(getCommand != null)
				{
					ParseCommand(getCommand, inputParams, "GetDataForXmlUpdate");
				}
				else
					throw new XmlException("The UpdateRows node is missing the required GetCommand");
				
				//Get UpdateCommand nodes for the UpdateRows node
				XmlNode updateCommand = node.SelectSingleNode("./UpdateCommand");
				if(updateCommand != null)
				{
					ParseCommand(updateCommand, inputParams, "UpdateDataForXmlUpdate");
				}
				else
					throw new XmlException("The UpdateRows node is missing the required UpdateCommand");

				EntityService srv = new EntityService ( EntityService.GetDefaultConnection(workingSet) );
				// The trial suffix selects a separate command, e.g.
				// "SharedBusinessCommands:UpdateRowsFromXml_TrialRun".
				Hashtable returnParams = srv.ExecuteAndReturn(string.Format("SharedBusinessCommands:UpdateRowsFromXml{0}", CommandSuffix), inputParams, new string[] {"XmlNodesProcessed"});

				//Add XmlNodesProcessed
				if(returnParams.Contains("XmlNodesProcessed"))
				{
					// Each node's result is appended, so the output of every UpdateRows node
					// is returned.
					nodesProcessed += (string)returnParams["XmlNodesProcessed"];
				}
			}

			return nodesProcessed;
		}

		/// <summary>
		/// Processes the InsertRows nodes in the working set.
		/// </summary>
		/// <param name="parentNode">The working set parent XmlNode.</param>
		/// <returns>The processed inserts</returns>
		private string ProcessInsertNodes(XmlNode parentNode)
		{
			string nodesProcessed = "";

			XmlNodeList insertRowsNodes = null;
			if(parentNode is XmlDocument)
			{
				XmlNodeReader reader = new XmlNodeReader(parentNode);
				reader.MoveToContent();
				insertRowsNodes = parentNode.SelectNodes(string.Format("{0}/InsertRows", reader.Name));
			}
			else
			{
				insertRowsNodes = parentNode.SelectNodes("./InsertRows");
			}
			foreach(XmlNode node in insertRowsNodes)
			{
				Hashtable	inputParams = new Hashtable();
				inputParams.Add("InsertRowsNode", node);
				
				//Get GetCommand nodes for the InsertRows node
				XmlNode getCommand = node.SelectSingleNode("./GetCommand");
				if(getCommand != null)
				{
					ParseCommand(getCommand, inputParams, "GetDataForXmlInsert");
				}
				else
					throw new XmlException("The InsertRows node is missing the required GetCommand element");

				//Get UpdateCommand nodes for the InsertRows node
				XmlNode updateCommand = node.SelectSingleNode("./UpdateCommand");
				if(updateCommand != null)
				{
					ParseCommand(updateCommand, inputParams, "UpdateDataForXmlInsert");
				}
				else
					throw new XmlException("The InsertRows node is missing the required UpdateCommand element");

				EntityService srv = new EntityService ( EntityService.GetDefaultConnection(workingSet) );
				Hashtable returnParams = srv.ExecuteAndReturn(string.Format("SharedBusinessCommands:InsertRowsFromXml{0}", CommandSuffix), inputParams, new string[] {"XmlNodesProcessed"});

				//Add XmlNodesProcessed
				if(returnParams.Contains("XmlNodesProcessed"))
				{
					// As with updates, each InsertRows result is appended.
					nodesProcessed += (string)returnParams["XmlNodesProcessed"];
				}
			}

			return nodesProcessed;
		}

		/// <summary>
		/// Gets the suffix applied to the commands.
		/// </summary>
		private string CommandSuffix
		{
			get
			{
				string suffix = "";
				if(this.TrialRun)
				{
					// Trial mode is expressed only through the command name; the service decides
					// what a trial run does.
					suffix = "_TrialRun";
				}
				return suffix;
			}
		}

		/// <summary>
		/// The name of the xml node to use for row selection.
		/// </summary>
		[System.ComponentModel.Description("The name of a WorkingSet value that contains an XmlNode to use for the update")]
		public string XmlNodeName
		{
			get { return _xmlNodeName; }
			set { _xmlNodeName = value; }
		}

		/// <summary>
		/// Is the XmlNode required.
		/// </summary>
		[System.ComponentModel.Description("Indicates if the specified node name is required to be in the working set")]
		public bool RequireXmlNode
		{
			get { return _bRequireNode; }
			set { _bRequireNode = value; }
		}

		/// <summary>
		/// Is the the data updates run in trial mode only.
		/// </summary>
		[System.ComponentModel.Description("Set this agent to trial run mode where no database updates should be performed")]
		public bool TrialRun
		{
			get { return _bTrialRun; }
			set { _bTrialRun = value; }
		}
	}
}
