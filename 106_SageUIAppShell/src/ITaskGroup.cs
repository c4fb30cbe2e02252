namespace Sage.UI.AppShell
{
	/// <summary>
	/// Not COM visible, so only managed code uses groups.
	/// </summary>
	public interface ITaskGroup
	{
		 // lets you change the name of the group. Once set, the name cannot be changed
		string Name { get; set; }

		 // move this group to a new location.
		void Move(int newIndex);

		/// <summary>
		/// Removes this group from its taskbar.
		/// </summary>
		void Delete();		

		// the items in this group.
		ITaskItems Items {get;}
	}
}
