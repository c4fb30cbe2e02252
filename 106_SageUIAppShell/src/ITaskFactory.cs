namespace Sage.UI.AppShell
{
	/// <summary>
	/// Not marked with a Guid or COM attributes, unlike most of these contracts.
	/// </summary>
	public interface ITaskFactory
	{
		/// <summary>
		/// Initialize the task provider. Called after all properties for the factory have been set.
		/// </summary>
		/// <param name="appshell"></param>
		void Initialize(IAppShell appshell);

		/// <summary>
		/// Attempts to create a new task from the task definition. The taskdefinition
		/// must contain all the information needed to construct a new task instance.
		/// </summary>
		/// <param name="XmlTaskDefinition"></param>
		/// <returns>If a task was created, the newly created task, otherwise null</returns>
		ITask CreateTask(string XmlTaskDefinition);

		/// <summary>
		/// Attempts to create an task reference from the task definition passed in
		/// </summary>
		/// <param name="XmlTaskDefinition">The xml received from ToXml() in the Task object</param>
		/// <returns>The task reference</returns>
		ITask CreateTaskReference(string XmlTaskDefinition);
	}
}
