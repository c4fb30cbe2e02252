using MelsaLor.Framework.Utility;
using System;

namespace MelsaLor.Framework.Models
{
	using Enums.FilterOperator;

	public class FilterItem : Item
	{
		#region Constructors

		/// <summary>
		/// New filters default to the Equal operator.
		/// </summary>
		public FilterItem()
		{
			OperatorId = Enums.FilterOperator.FilterOperator.Equal.GetUid();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Equal|Like|NotEqual|GreatThan|LessThan...
		/// </summary>
		public Guid OperatorId { get; set; }
		/// <summary>
		/// Field Guid
		/// </summary>
		public Guid FieldId { get; set; }
		/// <summary>
		/// True nếu được link từ Report Filter
		/// </summary>
		public bool LinkReportFilter { get; set; }
		/// <summary>
		/// AliasUnique dùng cho CrossFilter
		/// </summary>
		public string AliasUnique { get; set; }
		/// <summary>
		/// Filter item đó là CrossFilter
		/// </summary>
		public bool IsCrossFilter { get; set; }
		/// <summary>
		/// Filter item đó là Drilldown
		/// </summary>
		public bool IsDrilldown { get; set; }
		/// <summary>
		/// Position of the container (sub report) the filter belongs to, and how a linked report
		/// takes it over ("true"/"false" as the link query string carries them).
		/// </summary>
		public int PositionId { get; set; }
		public string InheritFilter { get; set; }
		public string InheritOverridePosition { get; set; }
		public string FieldType { get; set; }

		#endregion

		// Filter settings sent with the request.
		public Constants.FilterKeyType KeyType { get; set; }
		public bool IsCustomExpression { get; set; }
		public bool IsDynamicQuerySourceField { get; set; }
		public Guid QuerySourceFieldInfoId { get; set; }
		public string FieldName { get; set; }
		public string DataType { get; set; }
		public string DataFormat { get; set; }
		public bool HasInvalidValue { get; set; }
	}
}
