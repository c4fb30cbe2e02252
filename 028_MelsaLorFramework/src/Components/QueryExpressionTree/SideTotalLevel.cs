using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Components.QueryExpressionTree
{
	/// <summary>
	/// Describes a level of the sidetotal table
	/// </summary>
	public class SideTotalLevel
	{
	    /// <summary>
		/// Query tree corresponding to this sidetotal level
		/// </summary>
		public QueryTree QueryTree { get; set; }

		/// <summary>
		/// The field corresponding to the sidetotal level
		/// </summary>
		public ReportField Field {get; set; }

        /// <summary>
        /// Whether this is a grouped sideTotal node
        /// </summary>
        public bool IsGroup { get; set; }
	} 
}
