// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE
{
	/// <summary>The error code of a TSMarshalDataException; Module1 maps each engine status to its number.</summary>
	public enum tsErrorCodes
	{
		tsErrNone = 0,
		XREC_SYSNORLSRECALL = 16,
		XREC_SYSMEMORY = 64,
		eDataConflictOccurred = 1000,
		TS_EntityProcessingFailed = 1001,
	}
}
