// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	public interface IKeyActivation
	{
		bool IsKeyActive(string abbr, string filename, int keyNumber);
		void ActivateKey(string abbr, string filename, int keyNumber, bool activate);
	}
}
