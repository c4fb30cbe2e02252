/*
 * Holds paths relative to the application root, marked by a tilde; Temp sits under App_Data.
 */
namespace VelreLor.Mobile.WebAPI.Constants
{
    public static class ApplicationConstants
    {
        public const string App_DataPath = "~/App_Data";
        public const string App_DataTempPath = "~/App_Data/Temp";
    }
}
