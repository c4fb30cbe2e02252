/*
 * Holds one filter condition of a dashboard part: the filter field id, its value, an optional
 * operator id with its setting and the owning part id, plus display data such as name, position,
 * data type and the linked ReportFilterField.
 */
using System;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Models.DBStructure
{
	[Entity("TelteraDashboardPartFilterField")]
	public class DashboardPartFilterField : Entity, IParamFilter
	{
		private string value;
		private string operatorSetting;
		private string displayName;

		[EntityMember]
		public Guid FilterFieldId { get; set; }

		[EntityMember]
		public string Value
		{
			// Trims only on read, so the stored text keeps any surrounding whitespace and a null
			// stays null.
			get { return value?.Trim(); }
			set { this.value = value; }
		}

		[EntityMember]
		public Guid? OperatorId { get; set; }

		[EntityMember]
		public string OperatorSetting
		{
			get { return operatorSetting?.Trim(); }
			set { operatorSetting = value; }
		}
		
		public string DisplayName
		{
			get { return displayName?.Trim(); }
			set { displayName = value; }
		}

		[EntityMember]
		public Guid DashboardPartId { get; set; }

		public ReportFilterField FilterField { get; set; }

		public int Position { get; set; }

		public string DataType { get; set; }

		public bool Required { get; set; }

		public override void ResetId()
		{
			base.ResetId();
			// Clears the owning part id as well, so a reset copy is no longer linked to its former
			// dashboard part.
			DashboardPartId = Guid.Empty;
		}
		public Guid ReportPartIdentity { get; set; }
		public string FieldName { get; set; }
		public bool IsAdhoc { get; set; }
	}
}
