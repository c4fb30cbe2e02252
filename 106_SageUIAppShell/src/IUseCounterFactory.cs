/*
 * Creates an IUseCounter for an untyped object key, and tests a key of the same kind with
 * IsApplicable.
 */
namespace Sage.UI.AppShell
{
using System;
using System.Runtime.InteropServices;

	/// <summary>
	/// IUseCounterFactory
	/// </summary>
	[Guid("C694E23A-D813-446b-8C47-09ECB2803CD3")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IUseCounterFactory
	{
		[DispId(1)] IUseCounter Create(object key);
		[DispId(2)] bool IsApplicable(object key);
	}
}
