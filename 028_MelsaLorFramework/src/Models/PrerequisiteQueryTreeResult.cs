/*
 * Collects what a prerequisite query-tree pass produces: reusable node ids, prebuilt trees keyed
 * by string, a first-in first-out queue of side-total levels, and the expanded level for the main
 * tree.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models
{
	public class PrerequisiteQueryTreeResult
	{
		#region Constructors

		public PrerequisiteQueryTreeResult()
		{
			ReUseableNode = new List<Guid>();
			PreBuiltQueryTree = new Dictionary<string, QueryTree>();
			SideTotalLevels = new Queue<SideTotalLevel>();
			// The main tree's expansion level defaults to 2 until a caller sets it.
			MainTreeExpandedLevel = 2;
		}

		#endregion

		#region Properties

		public List<Guid> ReUseableNode { get; set; }
		public Dictionary<string, QueryTree> PreBuiltQueryTree { get; set; }
		public Queue<SideTotalLevel> SideTotalLevels { get; set; }
		public int MainTreeExpandedLevel { get; set; }
		// Key of the default grand-total tree; also the clone type it is built from.
		public string DefaultGrandTotalQueryTreeId => MelsaLor.Framework.Constants.TelteraKey.DefaultGrandTotal;

		#endregion
	}
}
