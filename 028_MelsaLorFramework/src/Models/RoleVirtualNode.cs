/*
 * A role tree node for a checkable tree that works in two modes. A real node computes its child
 * count, checked and indeterminate state and total item count live from ChildNodes; a virtual node
 * returns values stored in backing fields instead. SetVirtual freezes a whole subtree by
 * snapshotting those live values. CloneVirtualNode copies a tree into fresh nodes and marks as
 * virtual only the nodes with more than one child. KeepBranch and KeepChildren set IsKept flags
 * for paging, and MatchCriteria tests a node against a search.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Framework.Models
{
	public class RoleVirtualNode
	{
		#region Fields

		private int _numOfChilds;
		private bool _virtualChecked;
		private bool _checked;
		private bool _virtualIndeterminate;
		private int _numOfCheckedChilds;
		private int _totalItems;

		#endregion

		public RoleVirtualNode()
		{
			ChildNodes = new List<RoleVirtualNode>();
		}

		#region Properties

		public bool IsLastPage { get; set; }
		[TelteraJsonIgnore]
		public bool IsKept { get; set; }
		public string Name { get; set; }
		[TelteraJsonIgnore]
		public bool IsLastLeaf { get; set; }
		[TelteraJsonIgnore]
		public bool IsVirtual { get; set; }
		public List<RoleVirtualNode> ChildNodes { get; set; }
		[TelteraJsonIgnore]
		public RoleVirtualNode ParentNode;

		public int NumOfChilds
		{
			get
			{
				return IsVirtual ? _numOfChilds : ChildNodes.Count();
			}
			set
			{
				// The setter only has an effect on virtual nodes; for a real node the value is
				// dropped and the count keeps following ChildNodes.
				if (IsVirtual)
				{
					_numOfChilds = value;
				}
			}
		}

		public bool Checked
		{
			get
			{
				// With zero or one child the stored flag decides, so a leaf keeps its own state.
				// Otherwise a real node is checked only when all of its children are: 3 of 3 gives
				// true, 2 of 3 gives false.
				if (NumOfChilds <= 1) return _checked;
				if (IsVirtual) return _virtualChecked;
				return NumOfCheckedChilds == NumOfChilds;
			}
			set
			{
				// Both backing fields are written so the value holds whichever branch the getter
				// takes later.
				_virtualChecked = value;
				_checked = value;
			}
		}

		public bool Indeterminate
		{
			get
			{
				if (IsVirtual) return _virtualIndeterminate;
				return NumOfCheckedChilds > 0 && NumOfCheckedChilds < NumOfChilds;
			}
			set
			{
				_virtualIndeterminate = value;
			}
		}

		public int NumOfCheckedChilds
		{
			get
			{
				return IsVirtual ? _numOfCheckedChilds : ChildNodes.Count(x => x.Checked);
			}
			set
			{
				if (IsVirtual)
				{
					_numOfCheckedChilds = value;
				}
			}
		}

		public int TotalItems
		{
			get
			{
				// For a real node this counts the node itself plus all of its descendants, so a
				// leaf gives 1.
				return IsVirtual ? _totalItems : GetNodeAndDescendants().Count();
			}
			set
			{
				if (IsVirtual)
				{
					_totalItems = value;
				}
			}
		}

		public Guid Id { get; set; }
		public Guid? ParentId { get; set; }
		#endregion

		#region Methods

		public IEnumerable<RoleVirtualNode> GetNodeAndDescendants()
		{
			return new[] { this }.Concat(ChildNodes.SelectMany(x => x.GetNodeAndDescendants()));
		}

		private void KeepbranchRecursive(RoleVirtualNode parentNode)
		{
			// Walks up the ParentNode links to the root, marking each node on the way as kept, and
			// stops at a null parent.
			if (parentNode == null) return;
			parentNode.IsKept = true;
			KeepbranchRecursive(parentNode.ParentNode);
		}

		public void KeepBranch()
		{
			KeepbranchRecursive(this);
		}

		/// <summary>
		/// Keeps one page of the direct children; the node is on its last page when that page
		/// reaches the end of its children.
		/// </summary>
		public void KeepChildren(int skip, int size)
		{
			ChildNodes = ChildNodes ?? new List<RoleVirtualNode>();
			foreach (var child in ChildNodes.Skip(skip).Take(size))
			{
				child.IsKept = true;
			}
			// For example, skip 20 and size 10 with 25 children keeps the last five and sets
			// IsLastPage, since 30 >= 25.
			IsLastPage = skip + size >= ChildNodes.Count;
		}

		/// <summary>
		/// A node matches when a descendant still hangs under it (the filter prunes children
		/// first) or when its name meets the criterion, ignoring case.
		/// </summary>
		public bool MatchCriteria(SearchCriteria criteria)
		{
			if (ChildNodes != null && ChildNodes.Count > 0) return true;
			var name = Name ?? string.Empty;
			var value = criteria.Value ?? string.Empty;
			switch (criteria.Operation)
			{
				case SearchOperation.Like:
					return name.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
				case SearchOperation.NotEqual:
					return !string.Equals(name, value, StringComparison.OrdinalIgnoreCase);
				default:
					return string.Equals(name, value, StringComparison.OrdinalIgnoreCase);
			}
		}

		public void SetVirtual()
		{
			// The snapshots are read before IsVirtual is set, so the getters still compute from
			// ChildNodes. Setting the flag first would copy the backing fields into themselves.
			_virtualChecked = Checked;
			_virtualIndeterminate = Indeterminate;
			_numOfChilds = NumOfChilds;
			_numOfCheckedChilds = NumOfCheckedChilds;
			_totalItems = TotalItems;
			IsVirtual = true;
			foreach (var child in ChildNodes)
			{
				child.SetVirtual();
			}
		}

		private RoleVirtualNode CloneVirtualNodeRecursive(RoleVirtualNode node, RoleVirtualNode parent)
		{
			// IsVirtual is assigned first in the initializer, so the count and total setters that
			// follow store their values. For nodes with one child or none those setters are
			// ignored, and the clone computes the values from its own copied children.
			var clone = new RoleVirtualNode
			{
				IsVirtual = node.NumOfChilds > 1,
				Id = node.Id,
				Indeterminate = node.Indeterminate,
				NumOfChilds = node.NumOfChilds,
				Checked = node.Checked,
				NumOfCheckedChilds = node.NumOfCheckedChilds,
				Name = node.Name,
				ParentId = node.ParentId,
				TotalItems = node.TotalItems,
				IsLastLeaf = node.IsLastLeaf,
				ParentNode = parent
			};
			foreach (var child in node.ChildNodes)
			{
				clone.ChildNodes.Add(CloneVirtualNodeRecursive(child, clone));
			}
			return clone;
		}

		public RoleVirtualNode CloneVirtualNode()
		{
			return CloneVirtualNodeRecursive(this, null);
		}

		#endregion
	}
}
