/*
 * A data source tree node that plugs into the hierarchy comparison framework by overriding the
 * HierarchyItem hooks. Children are kept in ChildNodes, and every add method appends to that list.
 * GetChilds hands out a new list over the same children. ShallowCopy returns a copy with an empty
 * child list, so a caller can rebuild its children separately. Leaf status comes only from the
 * stored IsLeafItem flag.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.HierachyComparer;
using System;
using System.Collections.Generic;
using System.Linq;
using Constant = MelsaLor.Framework.Constants.Constant;

namespace MelsaLor.Framework.Models
{
	public class DataSourceItem : HierarchyItem
	{
		public DataSourceItem()
		{
			Expand = Constant.DefaultExpand;
			ChildNodes = new List<DataSourceItem>();
		}

		#region Properties

		public Guid Id { get; set; }
		public string Name { get; set; }
		public List<DataSourceItem> ChildNodes { get; set; }
		public Guid ParentId { get; set; }
		public bool Checked { get; set; }
		public bool IsLeafItem { get; set; }
		public bool Expand { get; set; }
		public bool Interacted { get; set; }

		[TelteraJsonIgnore]
		public bool UncheckedSSO { get; set; }

		public override bool IsCheck => Checked;
		public bool Indeterminate { get; set; }

		#endregion

		#region Methods

		public override bool IsLeaf(bool changeLeafToContainer)
		{
			return IsLeafItem;
		}

		public override void AddChilds(List<IHierarchyComparable> childs)
		{
			if (ChildNodes == null)
			{
				ChildNodes = new List<DataSourceItem>();
			}
			// A null ChildNodes is replaced first so the append cannot fail on it; Cast throws
			// InvalidCastException during AddRange if any child is not a DataSourceItem.
			ChildNodes.AddRange(childs.Cast<DataSourceItem>());
		}

		public override IHierarchyComparable ShallowCopy()
		{
			// MemberwiseClone copies every field, including the ChildNodes reference, so that list
			// is replaced next; otherwise the copy would share and mutate the original's children.
			var shallowCopy = MemberwiseClone() as DataSourceItem;
			shallowCopy.ChildNodes = new List<DataSourceItem>();
			return shallowCopy;
		}

		public override List<IHierarchyComparable> GetChilds()
		{
			var childs = new List<IHierarchyComparable>();
			childs.AddRange(ChildNodes);
			return childs;
		}

		public override void AddContainerNode(IHierarchyComparable node)
		{
			ChildNodes.Add((DataSourceItem)node);
		}

		public override void AddLeafNode(IHierarchyComparable child)
		{
			ChildNodes.Add((DataSourceItem)child);
		}

		public override string GetName()
		{
			return Name;
		}

		public override void SetStatus(int status)
		{
			throw new NotSupportedException();
		}

		public override Guid GetId()
		{
			return Id;
		}

		/// <summary>
		/// Drops the first skipItems children. A count at or beyond the list length leaves an empty
		/// list, and zero or a negative count keeps all of them.
		/// </summary>
		public override void SkipItems(int skipItems)
		{
			ChildNodes = ChildNodes.Skip(skipItems).ToList();
		}

		#endregion
	    public bool Visible { get; set; } = true;
	    public bool IsParrentItem { get; set; }
	    public bool IsRootItem { get; set; }
	}
}
