using System;
using System.Runtime.InteropServices;

// The status checks that the tsio and xio records and headers call, and the handling that CheckStatus hands a failing status to.
internal partial class Module1
{
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CheckTsioStatus(int status)
	{
		return CheckTsioStatus(status, 0, false, "", "");
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CheckXioStatus(int status)
	{
		return CheckXioStatus(status, 0, false, "", "", 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CheckTsioStatus(int status, short dupKey, [MarshalAs(UnmanagedType.U1)] bool throwExceptionOnInvalidKey, string operation, string context)
	{
		return CheckStatus(status, dupKey, throwExceptionOnInvalidKey, operation, context, null);
	}

	/// <summary>The xio form: fileDef is the address of the file's definition, 0 when there is none.</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CheckXioStatus(int status, int dupKey, [MarshalAs(UnmanagedType.U1)] bool throwExceptionOnInvalidKey, string operation, string context, int fileDef)
	{
		return CheckStatus(status, (short)dupKey, throwExceptionOnInvalidKey, operation, context, (Sage.Data.CRE.Transactional.FileDef*)fileDef);
	}

	/// <summary>
	/// A failing status: reaching the start or end of a file answers false, and so does an invalid key unless
	/// the caller asked for an exception; every other status throws with the engine's message.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HandleFailedStatus(int status, short dupKey, [MarshalAs(UnmanagedType.U1)] bool throwExceptionOnInvalidKey, string operation, string context, Sage.Data.CRE.Transactional.FileDef* fd)
	{
		if (status == 9 || status == 10 || (status == 11 && !throwExceptionOnInvalidKey))
			return false;

		Sage.Data.CRE.tsErrorCodes code = default(Sage.Data.CRE.tsErrorCodes);
		string message = GetStatusMessage((short)status, &code);
		if (fd != null)
			throw new Sage.Data.CRE.Transactional.TSMarshalDataException((short)status, operation, message, context, code, *fd);
		throw new Sage.Data.CRE.Transactional.TSMarshalDataException((short)status, operation, message, context, code);
	}
}
