namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// This is created by reading &quot;PJCMDetail-PJCMDetailTable-SourceType&quot; from the metadata.
    /// </summary>
    public enum PJChangeRequestType : short
    {
        /// <summary>
        /// Only one source type is defined, with value 1.
        /// </summary>
        ChangeRequest = 1
    }
}
