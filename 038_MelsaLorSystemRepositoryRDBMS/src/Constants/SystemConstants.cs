namespace MelsaLor.SystemRepository.RDBMS
{
    public static class SystemConstants
    {
        /// <summary>
        /// Column alias of a field's display name in the name look-ups ({0} in their text).
        /// </summary>
        public const string FriendlyFieldName = "FriendlyName";

        /// <summary>
        /// Schema versions that added a repository member.
        /// </summary>
        public static class ReportArchitectVersionAdded
        {
            public const string v310 = "3.1.0";
        }
    }
}
