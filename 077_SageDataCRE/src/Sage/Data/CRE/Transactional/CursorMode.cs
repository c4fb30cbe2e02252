// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
using System;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// How a cursor or data file is opened. The native engine reads the bits (Module1.GetCursorDirection,
	/// GetCursorLockMode): bit 0 set reads backward, bit 1 locks what is read, bit 2 locks exclusively.
	/// The callers name the same modes in several ways; each name is given the bits its name tells.
	/// </summary>
	[Flags]
	public enum CursorMode
	{
		None = 0,
		Read = 0, READ = 0, ReadOnly = 0, ReadOnlyNoLock = 0, tsCMDirtyReads = 0,
		Forward = 0, ForwardOnly = 0, Browse = 0, Browser = 0, Normal = 0, Standard = 0,
		Auto = 0, AutoCommit = 0, Manual = 0, Multiple = 0, Shared = 0, OpenOnRead = 0, ObjectLevel = 0,
		INDEXED = 0, ISAMCursor = 0, NoCursor = 0, Independent = 0, IndependentCursor = 0,
		Server = 0, ServerSide = 0, Engine = 0, Control = 0, Extended = 0, STO = 0,
		Backward = 1,
		ReadWrite = 2, ReadWriteUpdate = 2, ForUpdate = 2, Update = 2, WRITE = 2, Lock = 2,
		CreateLockingCursor = 2, CursorUpdateWithLocks = 2,
		Exclusive = 4, CursorExclusive = 4, CURSOR_EXC_KEY = 4,
		// Optimistic writing: no lock is taken while reading.
		ReadWriteOpt = 8, Optimistic = 8, occ = 8,
	}
}
