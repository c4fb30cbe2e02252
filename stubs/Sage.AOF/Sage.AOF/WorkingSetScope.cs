// Stands in for the AOF framework's Sage.AOF.WorkingSetScope: where a working-set value lives.
namespace Sage.AOF
{
    public enum WorkingSetScope
    {
        EntityData,
        ThreadLocal,
        Thread,
        Process,
        Application
    }
}
