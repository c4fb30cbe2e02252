namespace Sage.UI.AppShell
{
    using System;
    using System.Collections;
	using System.Runtime.InteropServices;
	using System.Xml;

    /// <summary>
    /// NONE lets the taskbar show tasks with no image set at all.
    /// </summary>
    [ComVisible(false)]
    public enum TaskBarIconSize { LARGE, SMALL, NONE };

    [ComVisible(false)]
    public interface ITaskBar
    {
         //called before any other function calls. pass in host application interface to allow taskbar to talk to the host application 
        void Initialize(IAppShell appshell);

        //sets which set of task images to use
        TaskBarIconSize IconSize { get; set; }

        // empty out the tasks list 
        void Clear();

        // a list of ; seperated taskids eg: "1;4;7;3"
        string DefaultTasks { set; get; }		

        /// <summary>
        /// Untyped list, so callers must cast each entry and nothing here stops other types from
        /// being added.
        /// </summary>
        ArrayList TaskGroups { get; }

		/// <summary>
		/// The string is XML text, not a file path; ToXml gives the matching output.
		/// </summary>
		void LoadFromXml(string xmlTaskList);

        string ToXml();

        /// <summary>
        /// Writes into a document the caller owns under the given node, so several parts can go
        /// into one file.
        /// </summary>
        void ToXml(XmlDocument document, XmlNode root);

        // does a group with groupName exist in this taskbar?
        bool ContainsGroup(string groupName);

        // create a new group with this name
        void AddGroup(string groupName);
		
		// get a preferred name for a new group
		string DefaultGroupName();

        //add a new task to this group. 
        // if task groupName does not exist, add it. If one with the same name does exsit, ignore subsequent calls
        // Before the first group is added we set DftGroupName to GroupName
        void AddTask(string groupName, ITask newTask);

        // removes a task from a group. If it's the only task, the group is removed as well.
        void RemoveTask(string taskId);

        // checks if a task exists anywhere on the task bars
        bool ContainsTask(string taskId);

        //retrieves a reference to the task with the passed in id 
        ITask GetTask(string taskId);

        //executes the passed in task
        void ExecuteTask(string taskID);   

        //on open will execute this task.
        ITask StartupTask { get; set; }

		//a task which may be launched after the startup task
		ITask SecondaryStartupTask { get; set; }
		
		//Defines whether or not the secondary startup task will be launched.
		bool LaunchSecondaryStartupTask { get; set; }

        //executes the startup task
        void ExecuteStartupTask();

		//execuites the secondary startup task
		void ExecuteSecondaryStartupTask();

		//save and load the current state of this task bar in this configuration.
		void LoadState(string configurationKey);
		/// <summary>
		/// The same configuration key used for saving must be passed to LoadState to get that state
		/// back.
		/// </summary>
		void SaveState(string configurationKey);

		/// <summary>
		/// Not COM visible like the rest of this interface, so only managed code can subscribe.
		/// </summary>
		event EventHandler TaskBarModified;	
    }

	/// <summary>
	/// Not COM visible, so only managed code can use it.
	/// </summary>
	[ComVisible(false)]
	public delegate void TaskHandler (ITask task);
}
