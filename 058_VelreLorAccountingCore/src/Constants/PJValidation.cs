/*
 * Adds to the partial PJConstants one length limit of 200.
 */
namespace VelreLor.AccountingCore.Constants
{
    #region PJ Validation
    public static partial class PJConstants
    {
        public static class PJValidation
        {
            public const int MaxLength = 200;
        }
    }
    #endregion
}
