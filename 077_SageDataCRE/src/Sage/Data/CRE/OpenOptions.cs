// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
using System;

namespace Sage.Data.CRE
{
	/// <summary>How a data bridge opens its connection (read by DataBridge.Initialize as bit flags).</summary>
	[Flags]
	public enum OpenOptions
	{
		NONE = 0,
		None = NONE,
		RLSON = 1,
		OPEN_COMPATIBLE = 2,
		CAN_WRITE = 4,
		DISABLE_DATAPATH_ZZ_TABLES = 8,
		DISABLE_CONTROLFILE_UPGRADES = 16,
	}
}
