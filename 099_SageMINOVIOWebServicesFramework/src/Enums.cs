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
		// The other names the data objects use for the same actions.
		Create = Created,
		Add = Created,
		ADD = Created,
		Update = Updated,
		Change = Updated,
		UPDATE = Updated,
		Delete = Deleted,
		DELETE = Deleted,
		Unknown = None,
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
        // The outcomes the data objects report besides these.
        Error,
        Failed,
        Fail = Failed,
        NotFound,
        NoAction,
        Skip,
	}
	
	/// <summary>
	/// Describes how the change was aquired.
	/// </summary>
    public enum ERPChangeTypeEnum
	{
        ChangeCreateUpdate,
        ChangeDelete,
        Read,
        UNKNOWN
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
