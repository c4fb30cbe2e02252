// Stand-in for Telerik's grid footer aggregate (Telerik.Windows.Data): the column it sums and the static method it calls.
using System;

namespace Telerik.Windows.Data
{
    public abstract class EnumerableSelectorAggregateFunction
    {
        /// <summary>The name of the bound column's property.</summary>
        public string SourceField { get; set; }

        /// <summary>The name of the static method the grid calls on <see cref="ExtensionMethodsType"/>.</summary>
        protected abstract string AggregateMethodName { get; }

        /// <summary>The type holding the static aggregate method.</summary>
        protected abstract Type ExtensionMethodsType { get; }
    }
}
