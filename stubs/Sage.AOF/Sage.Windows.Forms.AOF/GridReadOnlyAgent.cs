// Stands in for the AOF framework's Sage.Windows.Forms.AOF.GridReadOnlyAgent: a read-only grid's agent, with the best-fit agent its lookups use.
using Sage.AOF;

namespace Sage.Windows.Forms.AOF
{
    public class GridReadOnlyAgent : Agent
    {
        private BestFitAgent _bestFitAgent = new BestFitAgent();

        public BestFitAgent BestFitAgent { get { return _bestFitAgent; } }

        public void SetBestFitAgent(BestFitAgent agent)
        {
            _bestFitAgent = agent;
        }

        protected override void OnActivate()
        {
            _bestFitAgent.Activate(workingSet);
        }
    }
}
