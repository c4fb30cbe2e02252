/*
 * Collects visited hierarchy items into a dictionary keyed by full path, pairing each item with
 * its computed code so the results can be read from Data after visiting.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.HierachyComparer;

namespace MelsaLor.Framework.Utility
{
    public class HierarchyVisitor
    {
        public HierarchyVisitor()
        {
            // Paths differing only in letter case share one key, so a later visit overwrites the
            // earlier entry.
            Data = new Dictionary<string, HierarchyCompareResult>(StringComparer.OrdinalIgnoreCase);
        }
        public Dictionary<string, HierarchyCompareResult> Data { get; set; }

        public virtual void Visit(HierarchyItem item)
        {
            Data[item.FullPath] = new HierarchyCompareResult
            {
                ComputeCode = item.ComputeCode(),
                Item = item
            };
        }

        /// <summary>
        /// Records the same as the HierarchyItem overload; the argument's static type picks the
        /// overload.
        /// </summary>
        public virtual void Visit(IHierarchyComparable item)
        {
            Data[item.FullPath] = new HierarchyCompareResult
            {
                ComputeCode = item.ComputeCode(),
                Item = item
            };
        }
    }
}
