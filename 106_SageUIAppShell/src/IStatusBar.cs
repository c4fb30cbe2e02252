/*
 * Declares the shell status bar: visibility, text and a progress indicator.
 */
using System;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Description of IStatusBar
	/// </summary>
	[Guid("D8BDC03A-6920-4f25-BB4B-429BF3BF4892")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IStatusBar
	{
		bool Visible {  get; set; }


		string Text {  get; set; }


		/// <summary>
		/// ShowProgress takes the whole progress setup at once, range, starting value and step,
		/// while IncrementProgress and DecrementProgress take no arguments and so rely on this
		/// earlier call.
		/// </summary>
		void ShowProgress(string description, int minValue, 
			int maxValue, int initialValue, int step);

		void IncrementProgress();
		void DecrementProgress();
	}
}
