using System;
using System.Data;

namespace Sage.Business.Shared
{

	/// <summary>
	/// Calls into a service and based on whether the call passed or failed conditionally may call into another service
	/// </summary>
	[System.ComponentModel.Category("Business")]
	[System.ComponentModel.Description("Conditionally makes calls based on the results of the main service call")]
	public class ConditionalServiceCallerAgent : ServiceCallerAgent
	{
		private string _successValue;
		private string _returnParamName;
		private ServiceCallerAgent _successAgent;
		private ServiceCallerAgent _failureAgent;

		/// <summary>
		/// Default ctor
		/// </summary>
		public ConditionalServiceCallerAgent()
		{
		}

		/// <summary>
		/// Perform the main service call and handle any conditionall calls using the OnSuccess and OnFailure subagents
		/// </summary>
		protected override void OnActivate()
		{
			// The name is checked before the call because MeetsConditions reads it back from the
			// working set afterwards; without it nothing could ever match.
			Sage.Diagnostics.ArgumentValidator.ValidateNonEmptyString(ConditionalReturnParamName, "ConditionalReturnParamName", this.GetType().ToString() );

			// Must run before base.OnActivate so the base call requests this parameter and imports
			// its value into the working set.
			PrepareReturnParams();

			base.OnActivate ();

			// On success OnSuccess is activated only when it has a static Service or a working set
			// service key; otherwise a met condition is silently ignored.
			if( MeetsConditions() )
			{
				// The sub-agent shares this agent's working set, so it sees every value the main
				// call just imported.
				if( (_successAgent != null && OnSuccess.Service.Length > 0) ||
					OnSuccess.WorkingSetServiceKey.Length > 0)
				{
					OnSuccess.Activate(this.workingSet);
				}
			}
			else if( (_failureAgent != null && OnFailure.Service.Length > 0) ||
					 OnFailure.WorkingSetServiceKey.Length > 0)
			{
				// OnFailure runs only when it has a static Service or a working set service key;
				// otherwise a failed condition is silently ignored.
				OnFailure.Activate(this.workingSet);
			}
		}

		/// <summary>
		/// Ensure that return parameter is requested
		/// </summary>
		private void PrepareReturnParams()
		{
			if(!ReturnParams.Contains(this.ConditionalReturnParamName) )
			{
				ReturnParams.Add(this.ConditionalReturnParamName);
			}
		}

		/// <summary>
		/// Determine conditional based on the value in the working set
		/// </summary>
		/// <returns></returns>
		private bool MeetsConditions()
		{
			bool bMeetsConditions = false;

			if(this.workingSet.Contains(this.ConditionalReturnParamName))
			{
				// The returned value is compared as text, so a number or boolean is matched by its
				// ToString form.
				string sReturnValue = this.workingSet.GetValue(this.ConditionalReturnParamName).ToString();
				string sUcaseReturn = sReturnValue.ToUpper();
				string sUcaseSuccess = this.ConditionSuccessValue.ToUpper();
				
				// The comparison ignores case, so "true" matches a success value of "TRUE". A
				// missing return value never matches and leads to the failure path.
				if( sUcaseReturn == sUcaseSuccess)
				{
					bMeetsConditions = true;
				}
			}
			// A null ConditionSuccessValue throws here once the return value is present.
			return bMeetsConditions;
		}

		/// <summary>
		/// value that is the target for the evaluation
		/// </summary>
		[System.ComponentModel.Category("Conditional evaluation")]
		[System.ComponentModel.Description("The value that is the return param is compared against when deciding to activate the sub-agents")]
		public string ConditionSuccessValue
		{
			get { return _successValue; }
			set { _successValue = value; }
		}

		/// <summary>
		/// name of a return param from the service call that is the container of the value
		/// </summary>
		[System.ComponentModel.Category("Conditional evaluation")]
		[System.ComponentModel.Description("The name of the return parameter that will be compared against the success value")]
		public string ConditionalReturnParamName
		{
			get { return _returnParamName; }
			set { _returnParamName = value; }
		}

		/// <summary>
		/// A service call to use when the main service call meets the success conditions
		/// </summary>
		[System.ComponentModel.Category("Conditional execution")]
		public ServiceCallerAgent OnSuccess
		{
			get
			{
				if(_successAgent == null)
				{
					// Created on first access, so reading the property from a designer also
					// creates an empty agent.
					_successAgent = new ServiceCallerAgent();
				}
				return _successAgent;
			}
		}
		/// <summary>
		/// A service call to use when the main evaluatd call doesn't meet the success conditions
		/// </summary>
		[System.ComponentModel.Category("Conditional execution")]
		public ServiceCallerAgent OnFailure
		{
			get
			{
				if(_failureAgent == null)
				{
					_failureAgent = new ServiceCallerAgent();
				}
				return _failureAgent;
			}
		}
	}
}
