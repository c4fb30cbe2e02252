/*
 * An ITask that points to another task through ReferencedTask, and adds Name, Tag and a
 * ReferenceModified event.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;

	public interface ITaskReference : ITask 
	{
		[DispId (1)] new string Name{get; set;}

		[DispId (2)] ITask ReferencedTask {get;}

		[DispId (3)] new event EventHandler ReferenceModified;

		[DispId (4)] new object Tag{get; set;}
	}
}
