namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// No explicit values are set, so New is 0 and default(JCMCommitmentItemAction) means New.
    /// </summary>
    public enum JCMCommitmentItemAction
    {
        /// <summary>
        /// Signifies that the a new line item at DAL is to be created..
        /// </summary>
        New,

        /// <summary>
        /// Signifies that the copy the values to an existing line item.
        /// </summary>
        Link,

        /// <summary>
        /// UnLink has no summary and is value 2.
        /// </summary>
        UnLink,
    }
}
