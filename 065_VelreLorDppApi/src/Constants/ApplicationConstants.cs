/*
 * Holds the application-relative paths to the App_Data folder and its Temp subfolder.
 */
namespace VelreLor.DppApi.Constants
{
    /// <summary>
    /// Application constants.
    /// </summary>
    public static class ApplicationConstants
    {
        #region Public Constants

        public const string App_DataPath = "~/App_Data";
        public const string App_DataTempPath = "~/App_Data/Temp";

        #endregion

    }
}
