// Stands in for the AOF framework's Sage.Data.AOF.RefreshDataHandler: a data access provider's data was refreshed.
namespace Sage.Data.AOF
{
    public delegate void RefreshDataHandler(object sender);
}
