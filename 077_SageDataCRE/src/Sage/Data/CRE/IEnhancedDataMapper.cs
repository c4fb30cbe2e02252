// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
namespace Sage.Data.CRE
{
	/// <summary>A data mapper that also tells which stored field a property maps to (the repositories hand it on as their IDataMapper).</summary>
	public interface IEnhancedDataMapper : IDataMapper
	{
		string GetFieldMapping(string propertyName);
	}
}
