using System;

namespace Sage.Threading.Tasks
{
	/// <summary>
	/// Carries the progress of a long task to whoever watches it (only the members the callers of
	/// Sage.Environment use; the fuller class belongs with Sage.Threading).
	/// </summary>
	public class ProgressControl
	{
		/// <summary>
		/// Raised with each progress message.
		/// </summary>
		public event EventHandler<string> ProgressReported;

		/// <summary>
		/// Gets the last progress message.
		/// </summary>
		public string Message { get; private set; }

		/// <summary>
		/// Reports a progress message.
		/// </summary>
		public void ReportProgress(string message)
		{
			Message = message;
			ProgressReported?.Invoke(this, message);
		}
	}
}
