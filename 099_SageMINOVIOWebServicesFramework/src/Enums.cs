namespace Sage.MINOVIO.WebServices.Framework
{
	/// <summary>
	/// None is the default value of this enum.
	/// </summary>
	public enum ERPTransactionActionEnum
	{
		None,
        Created,
        Updated,
		Deleted,
	}
	
	/// <summary>
	/// How the operations could fail.
	/// </summary>
	public enum ERPTransactionStatusEnum
	{
        /// <summary>
        /// Success is the default value, so an unset status reads as success.
        /// </summary>
        Success,
        RecoverableError,
        UnrecoverableError,
        FatalError,
	}
	
	/// <summary>
	/// Describes how the change was aquired.
	/// </summary>
    public enum ERPChangeTypeEnum
	{
        ChangeCreateUpdate,
        ChangeDelete,
        Read
	}

	/// <summary>
	/// Equal is the default value, so an unset operator compares for equality.
	/// </summary>
	public enum FilterOperator
	{
		Equal,
		NotEqual,
		LessThan,
		LessThanOrEqual,
		GreaterThan,
		GreaterThanOrEqual,
		Like,
		NotLike
	}

	public enum CustomisationXMLTypeEnum
	{
		Schema,
		CRM,
		Other
	}
}
