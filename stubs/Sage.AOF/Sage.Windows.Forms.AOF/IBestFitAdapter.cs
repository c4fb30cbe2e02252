// Stands in for the AOF framework's Sage.Windows.Forms.AOF.IBestFitAdapter: tells a best-fit extender which table and field a control edits.
namespace Sage.Windows.Forms.AOF
{
    public interface IBestFitAdapter
    {
        string GetSourceTableName(object sender);
        string GetCurrentFieldName(object sender);
    }
}
