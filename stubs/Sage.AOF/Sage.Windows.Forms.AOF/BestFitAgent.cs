// Stands in for the AOF framework's Sage.Windows.Forms.AOF.BestFitAgent: offers its extender's suggestions for text typed into a control.
using System.Collections.Specialized;
using Sage.AOF;

namespace Sage.Windows.Forms.AOF
{
    public class BestFitAgent : Agent
    {
        public IBestFitAgentExtender Extender { get; set; }

        protected override void OnActivate()
        {
        }

        public StringCollection SearchStrings(string testString, object sender, IBestFitAdapter adapter)
        {
            return Extender == null ? new StringCollection() : Extender.SearchStrings(testString, sender, adapter);
        }
    }
}
