// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>Why a data file was found corrupt (CorruptDataFileException, CorruptDataFilesTable).</summary>
	public enum CorruptionStatus
	{
		NoGateway,
		NoDataDictionary,
		NoPVData,
	}
}
