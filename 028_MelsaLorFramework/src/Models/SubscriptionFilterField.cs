/*
 * A persisted entity holding one filter setting of a subscription: the field id, operator id,
 * value and operator setting. Value and OperatorSetting are trimmed on read, while the setters
 * store the text as given.
 */
using MelsaLor.Framework.Models.Common;
using System;

namespace MelsaLor.Framework.Models
{
	[CustomAttributes.Entity("TelteraSubscriptionFilterField")]
	public class SubscriptionFilterField : Entity
	{
        public bool IsRightSideDynamic { get; set; }

		#region Fields

		private string _value;
		private string _operatorSetting;

		#endregion

		#region Properties

		[CustomAttributes.EntityMember]
		public Guid FilterFieldId { get; set; }

		[CustomAttributes.EntityMember]
		public string Value
		{
			get
			{
				return _value?.Trim();
			}
			set
			{
				_value = value;
			}
		}

		[CustomAttributes.EntityMember]
		public Guid? OperatorId { get; set; }

		[CustomAttributes.EntityMember]
		public string OperatorSetting
		{
			get
			{
				return _operatorSetting?.Trim();
			}
			set
			{
				_operatorSetting = value;
			}
		}

		[CustomAttributes.EntityMember]
		public Guid SubscriptionId { get; set; }
		/// <summary>
		/// Position and FilterField carry no EntityMember attribute, unlike the members above.
		/// </summary>
		public int Position { get; set; }
		public FilterField FilterField { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// After the base reset, this also clears the subscription link to Guid.Empty.
		/// </summary>
		public override void ResetId()
		{
			base.ResetId();
			SubscriptionId = Guid.Empty;
		}

		#endregion
	}
}
