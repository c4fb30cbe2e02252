using VelreLor.Mobile.WebAPI.Attributes;

namespace VelreLor.Mobile.WebAPI.Controllers.v1
{
    /// <summary>
    /// Names of version 1.0 of the API.
    /// </summary>
    public static class v1_0
    {
        /// <summary>
        /// The documentation groups that actions are published under (see APIGroupEnum).
        /// </summary>
        public static class ApiGroupKeys
        {
            public const string ApiGroupCommon = APIGroupEnum.Common;
            public const string ApiGroupCommonApplicationSettings = APIGroupEnum.ApplicationSettings;
            public const string ApiGroupProjectManagementFieldReport = APIGroupEnum.FieldReport;
            public const string ApiGroupReportingCommon = APIGroupEnum.Reporting;
        }
    }
}
