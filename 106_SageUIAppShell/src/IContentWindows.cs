/*
 * Declares the shell's content window collection, addressable either by string ID or by position,
 * with Indexof mapping an ID to the index the At-variants take. AddWindow pairs each window with a
 * task, and TaskForWindow and TaskForWindowAt read that task back by ID or index.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Interface for the content windows collection.
	/// </summary>
	[Guid("4B79ECEA-7873-4b1a-88CE-7F24FC01ABBD")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[AutomationProxy(true)]
	public interface IContentWindows 
	{
		int Count { get;}

		bool Contains(string contentWindowId);

		IContentWindow Item(string contentWindowId);

		IContentWindow ItemAt(int index);

		void AddWindow(ITask task, IContentWindow contentWindow);

		void ShowWindow(string contentWindowId);

		void ShowWindowAt(int index);

		void Remove(string contentWindowId);

		void RemoveAt(int index);

		void Clear();

		IEnumerator GetEnumerator();

		int Indexof(string contentWindowId);

        ITask TaskForWindow(string contentWindowId);

        ITask TaskForWindowAt(int index);
	}
}
