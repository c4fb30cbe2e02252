/*
 * A counter with current and maximum values. Increment returns a Boolean while Decrement returns
 * nothing, and IsApplicable gives a Boolean with no arguments.
 */
namespace Sage.UI.AppShell
{
using System;
using System.Runtime.InteropServices;

	/// <summary>
	/// IUseCounter
	/// </summary>
	[Guid("9B633E92-1AFB-422c-9131-11005D9BF973")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IUseCounter
	{
		[DispId (1)] bool IsApplicable();
		[DispId (2)] bool Increment ();
		[DispId (3)] void Decrement ();
		[DispId (4)] int CurrentCount { get; }
		[DispId (5)] int MaxCount { get; }
	}
}
