// Stands in for the AOF framework's Sage.Windows.Forms.AOF.IBestFitAgentExtender: supplies the suggestions the best-fit agent offers for typed text.
using System.Collections.Specialized;

namespace Sage.Windows.Forms.AOF
{
    public interface IBestFitAgentExtender
    {
        StringCollection SearchStrings(string testString, object sender, IBestFitAdapter bestFitAdapter);
    }
}
