/*
 * A list of ITaskItem that is not marked for COM, with members matching ITaskElements but using an
 * indexer instead of TaskElement(int).
 */
namespace Sage.UI.AppShell
{
	using System.Collections;

	public interface ITaskItems 
	{
		int Count  { get; }
		bool Contains(ITaskItem item);
		int Add(ITaskItem item);
		void Insert(int index, ITaskItem item);
		void Remove(ITaskItem item);
		void RemoveAt(int index);
		ITaskItem this [int index] { get; }
		IEnumerator GetEnumerator();
	}
}
