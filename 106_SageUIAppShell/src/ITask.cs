/*
 * Defines a COM-visible task with an ID, long and short names, and menu and primary-application
 * flags. It exposes read-only visibility and enabled state, each with a change event, and Execute
 * runs the task. It inherits ITaskElement's setup and Xml members, and ICloneable lets callers
 * copy a task.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	[Guid("3CCA2A81-02AF-4192-9D9E-67AA34312AFD")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface ITask : ITaskElement, ICloneable
	{
		[DispId(1)] string ID { get; set; } 

		[DispId(2)]	bool IsTopLevelMenuItem { get; set; } 

		[DispId(3)]	bool IsPrimaryApplication { get; set; } 

		[DispId(4)]	string LongName { get; set; } 

		[DispId(5)]	string ShortName { get; set; } 

		[DispId(6)]	bool Visible { get; } 

		[DispId(7)]	bool Enabled { get; }

		/// <summary>
		/// Holds the reasons the task is disabled, as an untyped list.
		/// </summary>
		[DispId (8)] IList DisabledReasons { get; }

		[DispId(9)] int IconIndex { get; }

		[DispId(10)] string TypeDescription {get; }

		[DispId(11)] void Execute(); 

		[DispId(12)] new event EventHandler VisibleChanged;

		[DispId(13)] new event EventHandler EnabledChanged;

		/// <summary>
		/// Takes one of the TaskType values DEFAULT, STARTUP or SECONDARY.
		/// </summary>
		[DispId(14)] TaskType TaskType { get; set; }
	}
}
