using System;

namespace MelsaLor.Core.Fusion
{
    /// <summary>
    /// Checks a query-tree node's type against an operator type.
    /// </summary>
    internal class TreeVerifier
    {
        /// <summary>True when a node of this type is itself an operator of the container type.</summary>
        public bool IsDirectlyContained(Type nodeType, Type containerType)
        {
            return containerType.IsAssignableFrom(nodeType);
        }
    }
}
