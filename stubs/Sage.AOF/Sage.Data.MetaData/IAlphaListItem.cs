// Stands in for the AOF framework's metadata contract Sage.Data.MetaData.IAlphaListItem (an alpha list entry of a field, which 062's IDataField implementers return from their abbreviation indexer; no member is called).
namespace Sage.Data.MetaData
{
	public interface IAlphaListItem
	{
	}
}
