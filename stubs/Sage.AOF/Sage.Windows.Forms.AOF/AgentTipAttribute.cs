// Stands in for the AOF framework's Sage.Windows.Forms.AOF.AgentTipAttribute: a usage tip shown for an agent at design time.
using System;

namespace Sage.Windows.Forms.AOF
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AgentTipAttribute : Attribute
    {
        public AgentTipAttribute(string tip)
        {
            Tip = tip;
        }

        public string Tip { get; private set; }
    }
}
