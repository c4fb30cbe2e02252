/*
 * An item with a renamable Name that exposes its control object and its ITask.
 */
namespace Sage.UI.AppShell
{
	public interface ITaskItem 
	{
		string ID {get;}
		string Name {get; set;}
		string TypeDescription {get;}
		int IconIndex {get;}
		bool Visible {get;}
		bool Enabled {get;}
		object InternalControl {get;}
		ITask InternalTask{get;}
	}
}
