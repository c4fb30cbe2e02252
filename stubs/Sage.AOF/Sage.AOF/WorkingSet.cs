// Stands in for the AOF framework's Sage.AOF.WorkingSet, the working set that services and agents share.
namespace Sage.AOF
{
    public class WorkingSet : WorkingSetV1
    {
    }
}
