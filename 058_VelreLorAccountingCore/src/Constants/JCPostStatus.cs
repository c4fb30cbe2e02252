namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Post Status constants for JCData.
    /// </summary>
    public enum JCPostStatus
    {
        /// <summary>
        /// Each member is one more than the one before, so the values run 1, 2, 3 and 4.
        /// </summary>
        NotPosting = 1,
        NoSecurityAccessToPost = NotPosting + 1,
        PostIncomplete = NoSecurityAccessToPost + 1,
        PostSuccussful = PostIncomplete + 1,
        // The outcomes JCTBatchService reports when a post cannot run or fails.
        InsufficientPermissions = NoSecurityAccessToPost,
        BatchDoesNotExist = PostSuccussful + 1,
        ErrorFromJC = BatchDoesNotExist + 1,
        UnknownError = ErrorFromJC + 1
    }
}
