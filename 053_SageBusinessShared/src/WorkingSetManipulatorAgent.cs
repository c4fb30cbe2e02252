using System;
using System.Collections;
using System.Collections.Specialized;
using Sage.AOF;

namespace Sage.Business.Shared
{
	/// <summary>
	/// Provides the ability to manipulate the working set without changing the agent code in order to
	/// provide extra values for input and return parameters
	/// </summary>
	public class WorkingSetManipulatorAgent : Sage.AOF.Agent
	{
		private Hashtable _valuesToAdd = new Hashtable();
		private Hashtable _valuesToSet = new Hashtable();
		private StringCollection _valuesToRemove = new StringCollection();

		/// <summary>
		/// Default Constructor for the class.
		/// </summary>
		public WorkingSetManipulatorAgent()
		{		
		}

		/// <summary>
		/// Adds, sets and removes the working set values when the agent is activated.
		/// </summary>
		protected override void OnActivate()
		{
			//add values
			foreach(string key in _valuesToAdd.Keys)
			{
				// Additions run before sets and removals, so a key named in every list ends up
				// removed.
				this.workingSet.AddValue(key, _valuesToAdd[key]);
			}
			//set values
			foreach(string key in _valuesToSet.Keys)
			{
				this.workingSet.SetValue(key, _valuesToSet[key]);
			}
			//remove values
			foreach(string key in _valuesToRemove)
			{
				// Removal is skipped for keys that are absent, so removing a missing key is not an
				// error.
				if(this.workingSet.Contains(key) )
				{
					this.workingSet.RemoveValue(key);
				}
			}
		}

		/// <summary>
		/// Specify that a value is to be added to the working set on object activation
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		/// <remarks>
		/// This is a non-designer visible mechanism for specifying working set values
		/// that are static in nature for this instance.
		/// </remarks>
		public void AddWorkingSetValueOnActivate(string key, object value)
		{
			// A second call with the same key replaces the earlier value rather than adding
			// another entry.
			_valuesToAdd[key] = value;
		}

		/// <summary>
		/// Specify that a value is going to be added (Or overwritten) if already in the working set on object activation
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		/// <remarks>
		/// This is a non-designer visible mechanism for specifying working set values
		/// that are static in nature for this instance.
		/// </remarks>
		public void SetWorkingSetValueOnActivate(string key, object value)
		{
			_valuesToSet[key] = value;
		}

		/// <summary>
		/// Specify that a value is to be removed from the working set on object activation
		/// </summary>
		/// <param name="key"></param>
		/// <remarks>
		/// This is a non-designer visible mechanism for specifying working set values
		/// that are static in nature for this instance.
		/// </remarks>
		public void RemoveWorkingSetValueOnActivate(string key)
		{
			// Duplicates are allowed here; the Contains check keeps a second removal from failing.
			_valuesToRemove.Add(key);
		}

	}
}
