using System.Collections.Generic;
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

        /// <summary>A HierachyState value; the copy compares it without regard to case.</summary>
        public string State { get; set; }

        /// <summary>An ApplicationTypes value marking how the copy applies the entry.</summary>
        public string ApplicationType { get; set; }

        public bool IsAvailableToUpdate { get; set; }

        public List<string> ViewCategoryNames { get; set; } = new List<string>();

    
        public System.Guid Id => Item?.GetId() ?? System.Guid.Empty;

        /// <summary>The database object a query-source category node stands for, if any.</summary>
        public System.Guid? DatabaseObjects => (Item as QuerySourceCategory)?.DatabaseObjectId;
    }
}
