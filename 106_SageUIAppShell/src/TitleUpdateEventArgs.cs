using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Event arguments passed before the window title is updated.
	/// </summary>
	[ComVisible(true)]
	[Guid("4F37FA70-8190-4262-BF81-E7EB64E2D9E7")]
	public class TitleUpdateEventArgs : EventArgs
	{
		/// <summary>
		/// The flag stays false until a handler assigns a title.
		/// </summary>
		private string _newTitle = null;
		private bool _wasUpdated = false;

		public TitleUpdateEventArgs(string newTitle)
		{
			_newTitle = newTitle;
		}

		/// <summary>
		/// Get or Set the new window title.  Setting it marks the title as updated.
		/// </summary>
		public string NewWindowTitle
		{
			get { return _newTitle; }
			set
			{
				_newTitle = value;
				// Set even when the assigned title equals the old one, so WasUpdated means
				// "assigned", not "changed".
				_wasUpdated = true;
			}
		}

		/// <summary>
		/// Determine if the window title was changed by a handler.
		/// </summary>
		public bool WasUpdated
		{
			get { return _wasUpdated; }
		}
	}
}
