/*
 * Declares the shell's snapin window collection, addressed by snapin ID or by position, where
 * Show, Hide and HideAll change visibility apart from adding and removing.
 */
namespace Sage.UI.AppShell
{
	/// <summary>
	/// Represents a collection of snapin windows
	/// </summary>
	public interface ISnapinWindows
	{
		int Count { get; }

		bool Contains(string snapinId);

		ISnapinWindow Item(string snapinId);

		ISnapinWindow ItemAt(int index);

		void Add(ISnapinWindow snapin);

		void Remove(string snapinId);

		void RemoveAt(int index);

		void Clear();

		void Show(string snapinId);

		void Hide(string snapinId);

		void HideAll();
	}
}
