/*
 * Holds temporary subtotal and grand-total string lists and a side-total flag for query-tree
 * building; the constructor starts both lists empty and the flag false.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models
{
	public class PreBuildQueryTreeInfo
	{
		#region Constructors

		public PreBuildQueryTreeInfo()
		{
			TempBuildSubTotal = new List<string>();
			TempBuildGrandTotal = new List<string>();
			TempBuildSideTotal = false;
		}

		#endregion

		#region Properties

		public List<string> TempBuildSubTotal { get; set; }
		public List<string> TempBuildGrandTotal { get; set; }
		public bool TempBuildSideTotal { get; set; }

		#endregion
	}
}
