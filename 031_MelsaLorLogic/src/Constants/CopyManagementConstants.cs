namespace MelsaLor.Logic
{
    /// <summary>
    /// Outcome of a workspace tenant's copy validation, kept in its Status.
    /// </summary>
    public static class CopyManagementConstants
    {
        public const int CopyPass = 1;
        public const int CopyFail = 2;
    }
}
