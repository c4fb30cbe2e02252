// Stands in for the AOF framework's Sage.AOF.TaskSession: a task's working set and the session it runs in.
namespace Sage.AOF
{
    public class TaskSession : WorkingSet
    {
        public ISession MainSession
        {
            get { return GetValue(Constants.Session) as ISession; }
        }
    }
}
