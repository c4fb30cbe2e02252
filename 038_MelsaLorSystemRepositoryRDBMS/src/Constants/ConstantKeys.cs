namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Parameter names the report history search binds.
    /// </summary>
    public static class ConstantKeys
    {
        public const string ReportIdKey = "ReportId";
    }
}
