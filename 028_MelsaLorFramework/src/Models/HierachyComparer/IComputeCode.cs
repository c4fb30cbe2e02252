/*
 * Declares two contracts: IComputeCode exposes one ComputeCode method, while IHierarchyComparable
 * describes a tree node. That node accepts a HierarchyVisitor, holds leaf and container children,
 * counts its checked children and reports an indeterminate flag. It also carries a full path and
 * compute-name settings.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.HierachyComparer
{
    public interface IComputeCode
    {
        string ComputeCode();
    }

    public interface IHierarchyComparable
    {
        void Accept(HierarchyVisitor hierarchyVisitor);
        List<IHierarchyComparable> GetChilds();
        void SkipItems(int skipItems);
        void AddLeafNode(IHierarchyComparable child);
        void AddContainerNode(IHierarchyComparable node);
        int NumOfChilds { get; set; }
        int NumOfCheckedChilds { get; set; }
        bool Indeterminate { get; }
        string GetName();
        void SetStatus(int status);
        string GetComputeName();
        /// <summary>
        /// IHierarchyComparable repeats IComputeCode's ComputeCode signature without inheriting
        /// that interface.
        /// </summary>
        string ComputeCode();
        void InitPath(string parentPath);
        Guid GetId();
        string FullPath { get; set; }
        Dictionary<string, object> ComputeNameSettings { get; set; }
        bool IsLeaf(bool changeLeafToContainer);
        [TelteraJsonIgnore]
        bool IsCheck { get; }
        void AddChilds(List<IHierarchyComparable> childs);
    }
}
