using System.Web;
using MelsaLor.Framework.Constants;
using Newtonsoft.Json;

namespace MelsaLor.Framework.Models.HierachyComparer
{
    /// <summary>
    /// Pairs a tree item with the code computed for it, so trees can be compared by code.
    /// </summary>
    public class HierarchyCompareResult
    {
        public string ComputeCode { get; set; }

        public IHierarchyComparable Item { get; set; }

    }
}
