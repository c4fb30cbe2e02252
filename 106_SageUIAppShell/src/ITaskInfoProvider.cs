/*
 * Gets the shell in Initialize and fills a caller-supplied ITaskInfoList in Load.
 * InfoChangedMessageId is a read-only message identifier string.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;

	[Guid ("858A2C6A-C977-4394-AD72-C747C5A07B18")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ITaskInfoProvider 
	{
		[DispId (1)] void Initialize(IAppShell appShell );

		[DispId (2)] void Load(ITaskInfoList taskInfoList);

		[DispId (3)] string InfoChangedMessageId {get;}
	}
}
