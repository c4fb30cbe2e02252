// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE
{
	/// <summary>Switches the keys (indexes) of a data file on and off.</summary>
	public interface IDataBridgeKeys
	{
		bool IsKeyActive(string fileType, string filename, int keyNumber);

		void DeactivateKey(string fileType, string filename, int keyNumber);

		void ActivateKey(string fileType, string filename, int keyNumber);
	}
}
