// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
using System;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>An open data folder of the native engine (DataFolder), as its files and transactions see it.</summary>
	public interface IVirtualDataFolder
	{
		/// <summary>The engine's handle of the open folder.</summary>
		IntPtr Handle { get; }

		string Path { get; }

		/// <summary>The standard description of a table.</summary>
		string StandardDescription(string desc);

		/// <summary>The user's own description of a table.</summary>
		string CustomDescription(string desc);
	}
}
