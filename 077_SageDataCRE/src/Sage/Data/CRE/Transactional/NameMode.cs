// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>How a connection names its tables.</summary>
	public enum NameMode
	{
		DictionaryName,
		DictionaryDescription,
		UserDescription,
		Explicit,
		SimultaneousAccess,
	}
}
