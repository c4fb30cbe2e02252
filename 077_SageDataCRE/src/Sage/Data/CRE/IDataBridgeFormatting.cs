// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE
{
	/// <summary>Formats field text by the field's section layout (DB.TXT correspondence code).</summary>
	public interface IDataBridgeFormatting
	{
		string FormatField(int code, int sectionnumber, string text, bool format);

		string GetSection(int fieldCode, int sectionNumber, int section, string text);

		int GetSectionCount(int fieldCode);
	}
}
