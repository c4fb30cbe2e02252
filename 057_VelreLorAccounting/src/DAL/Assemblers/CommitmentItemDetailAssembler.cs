/*
 * Holds the commitment item record's column codes as string constants, so all code that reads or
 * writes those columns uses one shared value for each. Every code here begins with I.
 */
namespace VelreLor.Accounting.DAL.Assemblers
{
	/// <summary>
	/// Field codes of the commitment item record that CommitmentItemDetailDataMapper maps; the same codes as 062's JCMCommitmentItemDataMapper.
	/// </summary>
	public static class CommitmentItemDetailAssembler
	{
		/// <summary>
		/// CommitmentField, ItemNumberField and JobField carry the same codes in
		/// CommitmentItemJobSearchAssembler and CommitmentItemLookupAssembler, so a change to any
		/// of them must be made in all three classes.
		/// </summary>
		public const string CommitmentField = "ISUB";
		public const string ItemNumberField = "ITEM";
		public const string DescriptionField = "IDESC";
		public const string RetainegePercentField = "IRETPCT";
		public const string DeliveryDateField = "IDELDAT";
		public const string ScopeOfWorkField = "ISCOPE";
		public const string JobField = "IJOB";
		public const string ExtraField = "IEXTRA";
		public const string CostCodeField = "IPHASE";
		public const string CategoryField = "ICAT";
		public const string TaxGroupField = "ITXGRP";
		public const string TaxField = "ITXAMT";
		public const string UnitsField = "IUNITS";
		public const string UnitCostField = "IUNTCST";
		public const string UnitDescriptionField = "IUDESC";
		public const string AmountField = "IAMT";
		public const string AmountInvoicedField = "IAMTINV";
		public const string AmountPaidField = "IAMTPD";
		public const string OperatorStampField = "IOSTAMP";
		public const string DateTimeStampField = "IDSTAMP";
		public const string TimeTimeStampField = "ITSTAMP";
	}
}
