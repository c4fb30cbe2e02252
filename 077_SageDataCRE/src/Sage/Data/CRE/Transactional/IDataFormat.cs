// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	public interface IDataFormat
	{
		string FormatField(int fieldcode, int sectionnumber, string data);
		string UnformatField(int fieldcode, int sectionnumber, string data);
		string GetSection(int fieldcode, int sectionnumber, int section, string data);
		short GetNumSections(int fieldcode);
	}
}
