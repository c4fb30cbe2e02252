/*
 * Base contract for ITask and ITaskPolicy: an element is set up from the shell alone or from the
 * shell plus an XML definition, and it exposes its Xml.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;


	[Guid("947034BE-780F-48f2-8143-C67851B1A541")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ITaskElement
	{		
		void Initialize(IAppShell appshell);
		void InitializeFromXml(IAppShell appshell, string xmlTaskDefinition);
		string Xml { get; }
	}
}
