using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.AOF;
using Sage.Diagnostics;
using Sage.Business.AOF;

namespace Sage.Business.Shared
{
	/// <summary>
	/// Calls into the specified service on activation
	/// </summary>
	[System.ComponentModel.Category("Business")]
	[System.ComponentModel.Description("Calls into the specified service on activation")]
	public class ServiceCallerAgent : Sage.AOF.Agent
	{
		private string _workingSetServiceKey = "";
		private string _workingSetCommandKey = "";
		private string _workingSetReturnParamsKey = "";
		private string _workingSetInputParamsKey = "";
		private string _command = "";
		private string _service = "";
		private Hashtable	_inputParams = new Hashtable();
		private StringCollection _inputParamNames = new StringCollection();
		private StringCollection _returnParams = new StringCollection();
		private bool _exportReturnParams = true;

		/// <summary>
		/// Default Constructor for the class.
		/// </summary>
		public ServiceCallerAgent()
		{		
		}

		/// <summary>
		/// Calls the service on activation.
		/// </summary>
		protected override void OnActivate()
		{ 
			string service = GetService();
			string command = GetCommand();

			Hashtable inputParams = GetInputParams();
			string[] returnParams = GetReturnParamsNames();

			EntityService entitySrv = new EntityService( EntityService.GetDefaultConnection(this.workingSet) );

			// The command is addressed as "service:command", e.g. "Orders:Save".
			string sCommandName = string.Format("{0}:{1}", service, command);
			// With no return parameters the service is executed without importing anything into
			// the working set.
			if(returnParams == null)
			{
				if(inputParams != null)
				{
					entitySrv.Execute(sCommandName, inputParams);
				}
				else
					entitySrv.Execute(sCommandName);
			}
			else
			{
				Hashtable returnValues = null;
				if(inputParams != null)
				{
					returnValues = entitySrv.ExecuteAndReturn(sCommandName, inputParams, returnParams);
				}
				else
					returnValues = entitySrv.ExecuteAndReturn(sCommandName, returnParams);

				//bulk update of working set returned values
				workingSet.ImportValues(returnValues);

				if(ExportReturnParams)
				{
					// Output names are appended only when the caller has placed an
					// OutputParameterNames collection in the working set; otherwise nothing is
					// exported.
					if(this.workingSet.Contains("OutputParameterNames"))
					{
						StringCollection outputParamNames = (StringCollection)this.workingSet.GetValue("OutputParameterNames");
						
						//update the working set return param collection with the service
						foreach(object returnValueKey in returnValues.Keys)
						{
							string paramName = returnValueKey.ToString();
							
							// Empty names and duplicates are skipped, so a name is listed once
							// even after repeated calls.
							if( (paramName.Length > 0) && 
								(!outputParamNames.Contains(paramName)) )
							{
								//add param to the output param collection
								outputParamNames.Add(paramName);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the service name to call based on the configuration of the agent.
		/// </summary>
		/// <returns></returns>
		private string GetService()
		{
			string service = this.Service;
			// A non-empty working set key takes precedence over the static Service property, even
			// when Service is set.
			if(this.WorkingSetServiceKey.Length > 0)
			{
				// A key that is missing from the working set or holds a non-string value makes
				// this read fail, or yields a null that the check below rejects.
				service = (string)this.workingSet.GetValue(this.WorkingSetServiceKey);
			}

			ArgumentValidator.ValidateNonEmptyString(service, "Service", this.GetType().ToString() );
			return service;
		}

		/// <summary>
		/// Gets the command name to call based on the configuration of the agent.
		/// </summary>
		/// <returns></returns>
		private string GetCommand()
		{
			string command = this.Command;
			// The working set key overrides the static Command in the same way as the service key.
			if(this.WorkingSetCommandKey.Length > 0)
			{
				command = (string)this.workingSet.GetValue(this.WorkingSetCommandKey);
			}
			ArgumentValidator.ValidateNonEmptyString(command, "Command", this.GetType().ToString() );
			
			return command;
		}

		/// <summary>
		/// Gets hashtable of input params to be passed into the service.  If the working set contains 
		/// a string[] for the working set key for the input params, and/or the running collection
		/// of input param names is non-empty, those names will be extracted from the working set and added
		/// to the hashtable.  Additionally any values added to the hashtable of param names will not
		/// override the currently existing values.
		/// </summary>
		/// <returns></returns>
		private Hashtable GetInputParams()
		{
			// Sources are merged in priority order: names listed by the working set key, then
			// InputParamNames, then the static InputParams; an earlier source wins on a duplicate
			// name.
			Hashtable useInputParams = new Hashtable();
			//get working set variables to be passed into the command
			if(this.WorkingSetInputParamsKey.Length > 0 &&
				this.workingSet.Contains(this.WorkingSetInputParamsKey))
			{
				// The key must hold a string[]; a duplicate name in that array would make
				// Hashtable.Add throw.
				string[] inputParamWsKeys = (string[])this.workingSet.GetValue(this.WorkingSetInputParamsKey);
				foreach(string inputParamWsKey in inputParamWsKeys)
				{
					// Listed names that are absent from the working set are skipped rather than
					// passed as null.
					if(this.workingSet.Contains(inputParamWsKey))
					{
						//input params are those keys specified in the input param ws key
						useInputParams.Add(inputParamWsKey, this.workingSet.GetValue(inputParamWsKey));
					}
				}
			}
			if(this.InputParamNames.Count > 0)
			{
				//create input params from both sources checking against what exists 

				string[] paramNames = new string[this.InputParamNames.Count];
				this.InputParamNames.CopyTo(paramNames, 0);
				foreach(string paramName in paramNames)
				{
					if(this.workingSet.Contains(paramName) &&
						!useInputParams.Contains(paramName))
						//don't let the collections override previously determine working set values
						useInputParams.Add(paramName, this.workingSet.GetValue(paramName));
				}
			}

			//ensure that all input parameters from the hash table are included
			foreach(object key in this.InputParams.Keys)
			{
				if(!useInputParams.Contains(key))
				{
					useInputParams.Add(key, this.InputParams[key]);
				}
			}

			//only return input params if we have something in the hash table
			if(useInputParams.Count > 0)
			{
				// Null rather than an empty table selects the Execute overload that takes no
				// parameters.
				return useInputParams;
			}
			return null;
		}
		
		/// <summary>
		/// Gets string[] of return parameters to be pulled back from the service invocation
		/// </summary>
		/// <returns></returns>
		private string[] GetReturnParamsNames()
		{
			// Names from the working set key come first, then the static ReturnParams, with
			// duplicates removed.
			StringCollection workingReturnParams = new StringCollection();
			if(this.WorkingSetReturnParamsKey.Length > 0 &&
				this.workingSet.Contains(this.WorkingSetReturnParamsKey))
			{
				string[] returnParams = (string[])this.workingSet.GetValue(this.WorkingSetReturnParamsKey);
				if(returnParams != null)
				{
					workingReturnParams.AddRange(returnParams);
				}
			}
			foreach(string returnParam in this.ReturnParams)
			{
				//ensure that all return params in exist only once in the workingReturnParams
				if(!workingReturnParams.Contains(returnParam))
				{
					workingReturnParams.Add(returnParam);
				}
			}

			// Null when there are no names, which makes OnActivate execute without a return.
			string[] retParamNames = null;
			if(workingReturnParams.Count > 0)
			{
				retParamNames = new string[workingReturnParams.Count];
				workingReturnParams.CopyTo(retParamNames, 0);
			}
			return retParamNames;
		}

		/// <summary>
		/// The name of a working set key that is the service to call.
		/// Alternatively, statically specify the service to call using the Service property.
		/// </summary>
		[System.ComponentModel.Category("WorkingSet Service Call Information")]
		[System.ComponentModel.Description("The name of a working set key that is the service to call.  Alternatively, statically specify the service to call using the Service property.")]
		public string WorkingSetServiceKey
		{
			get { return _workingSetServiceKey; }
			set { _workingSetServiceKey = value; }
		}
		/// <summary>
		/// The name of a working set that is the command to issue.
		/// Alternatively, statically specify the command using the Command property.
		/// </summary>
		[System.ComponentModel.Category("WorkingSet Service Call Information")]
		[System.ComponentModel.Description("The name of a working set key that is the command to issue.  Alternatively, statically specify the command using the Command property.")]
		public string WorkingSetCommandKey
		{
			get { return _workingSetCommandKey; }
			set { _workingSetCommandKey = value; }
		}
		/// <summary>
		/// A collection of parameters to be passed into the service
		/// </summary>
		[System.ComponentModel.Category("WorkingSet Service Call Information")]
		[System.ComponentModel.Description("Name of a WorkingSet value that is a string[] of input parameters to pass into the service.  The string[] will be used to export values from the working set before calling into the service in order to pass them into the service.")]
		public string WorkingSetInputParamsKey
		{
			get { return _workingSetInputParamsKey; }
			set { _workingSetInputParamsKey = value; }
		}
		/// <summary>
		/// A collection of parameters to be passed into the service
		/// </summary>
		[System.ComponentModel.Category("WorkingSet Service Call Information")]
		[System.ComponentModel.Description("Name of a WorkingSet value that is a string[] of parameters to pass into the service")]
		public string WorkingSetReturnParamsKey
		{
			get { return _workingSetReturnParamsKey; }
			set { _workingSetReturnParamsKey = value; }
		}
		/// <summary>
		/// The service name to call.  Additionally, specify the command to
		/// issue to the service
		/// Alternatively use the WorkingSetServiceKey.
		/// </summary>
		[System.ComponentModel.Category("Static Service Call Information")]
		[System.ComponentModel.Description("Specify the service to call or specify.  Alternatively use the WorkingSetServiceKey property.")]
		public string Service
		{
			get { return _service; }
			set { _service = value; }
		}
		/// <summary>
		/// The command to issue to the service.
		/// Alternatively use the WorkingSetCommandKey.
		/// </summary>
		[System.ComponentModel.Category("Static Service Call Information")]
		[System.ComponentModel.Description("Specify the command to issue.  Alternatively use the WorkingSetCommandKey property.")]
		public string Command
		{
			get { return _command; }
			set { _command = value; }
		}
		
		/// <summary>
		/// Collection of return parameters to be pulled back from the service.
		/// </summary>
		[System.ComponentModel.Category("Static Service Call Information")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.Editor(
			 "System.Windows.Forms.Design.StringCollectionEditor, System.Design, " +
			 "Version=1.0.5000.0, Culture=neutral, " +
			 "PublicKeyToken=b03f5f7f11d50a3a",
			 "System.Drawing.Design.UITypeEditor, System.Drawing, " +
			 "Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[System.ComponentModel.Description("collection of return parameters")]
		[System.ComponentModel.Browsable(false)]
		public StringCollection ReturnParams
		{
			get { return _returnParams; }
		}

		/// <summary>
		/// List of input parameter names to export from the working set to include in the 
		/// service call execution.
		/// </summary>
		[System.ComponentModel.Category("Static Service Call Information")]
		[System.ComponentModel.Description("string collection of input parameter names to be extracted from the working set")]
		[System.ComponentModel.Browsable(false)]
		public StringCollection InputParamNames
		{
			get { return _inputParamNames; }
		}

		/// <summary>
		/// Hashtable of input parameters to be passed into the service.
		/// </summary>
		[System.ComponentModel.Category("Static Service Call Information")]
		[System.ComponentModel.Description("hashtable of input params")]
		[System.ComponentModel.Browsable(false)]
		public Hashtable InputParams
		{
			get { return _inputParams; }
		}
		/// <summary>
		/// Gets or sets whether or not to export return params on the agent's return params
		/// to the working set of the entity that is calling this agent
		/// </summary>
		[System.ComponentModel.Category("Agent Properties")]
		[System.ComponentModel.Description("Control whether output parameters returned from this call are also to be returned by default from the calling service")]
		public bool ExportReturnParams
		{
			get{ return _exportReturnParams; }
			set{ _exportReturnParams = value; }
		}
	}
}
