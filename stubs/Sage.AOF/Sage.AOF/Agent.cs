// Stands in for the AOF framework's Sage.AOF.Agent: a configurable step that runs against a working set.
namespace Sage.AOF
{
    public abstract class Agent
    {
        protected WorkingSet workingSet;

        public string InstanceName { get; set; }

        public void Activate(WorkingSet workingSet)
        {
            this.workingSet = workingSet;
            OnActivate();
        }

        protected abstract void OnActivate();
    }
}
