// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE
{
	/// <summary>Gives the transactional connection under a data bridge.</summary>
	public interface ITransactional
	{
		Sage.Data.CRE.Transactional.IDataConnection Transactional { get; }
	}
}
