using System;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Event arguments that get passed in the ActiveTaskRegistryChangedHandler
	/// </summary>
	public class ActiveTaskRegistryChangedArgs : EventArgs
	{
		private ITask   _task;
		private bool _registering;
		private int _count;

		/// <summary>
		/// The args are a snapshot taken when the event is raised; every field is set once here and
		/// exposed read-only.
		/// </summary>
		public ActiveTaskRegistryChangedArgs(ITask theTask, bool registered, int numTasks)
		{
			_task = theTask;
			_registering = registered;
			// Count after the change, so an unregister of the last task reports zero.
			_count = numTasks;
		}

		/// <summary>
		/// Get the Task in question for the change
		/// </summary>
		public ITask Task
		{
			get { return _task; }
		}

		/// <summary>
		/// Determine if the Task is registering or unregistering (releasing)
		/// true - registering
		/// false - unregistering
		/// </summary>
		public bool Registering
		{
			get { return _registering; }
		}

		/// <summary>
		/// Get the total number of tasks registered (after the registration unregistration).
		/// </summary>
		public int RegisteredTaskCount
		{
			get { return _count; }
		}
	}

	/// <summary>
	/// Delegate for registry changed event handler
	/// </summary>
	public delegate void ActiveTaskRegistryChangedHandler(object sender, ActiveTaskRegistryChangedArgs e);
}
