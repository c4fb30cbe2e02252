using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for tasks that must be initialized with a document number.
	/// </summary>
	[Guid("832FACD3-4464-4944-BE23-A7CB7ED2DB41")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IRequireInitializeDocumentNumber
	{
		/// <summary>
		/// Settable, so the host can assign the document number before the task runs.
		/// </summary>
		string CurrentDocument { get; set; }
	}
}
