/*
 * Pairs a settable child count and checked count for tables, stored procedures, views and
 * functions. CountVirtualNode takes no arguments and returns nothing, so any updating it does
 * happens on the implementation's own state.
 */
namespace MelsaLor.Framework.Contracts
{
	public interface IHierarchyVirtualNodeCounting
	{
		int TotalTableChildNodes { get; set; }
		int TotalTableCheckedNodes { get; set; }

		int TotalStoredProcedureChildNodes { get; set; }
		int TotalStoredProcedureCheckedNodes { get; set; }

		int TotalViewChildNodes { get; set; }
		int TotalViewCheckedNodes { get; set; }

		int TotalFunctionChildNodes { get; set; }
		int TotalFunctionCheckedNodes { get; set; }

		void CountVirtualNode();
	}
}
