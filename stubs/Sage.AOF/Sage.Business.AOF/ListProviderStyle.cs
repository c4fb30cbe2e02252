// Stands in for the AOF framework's Sage.Business.AOF.ListProviderStyle: whether a list-provider combo drops down its list or opens a picklist.
namespace Sage.Business.AOF
{
    public enum ListProviderStyle
    {
        List,
        Picklist
    }
}
