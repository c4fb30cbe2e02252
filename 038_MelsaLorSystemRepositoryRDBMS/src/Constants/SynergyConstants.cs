using System;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Names and ids the repository gives to built-in categories and to category lookups.
    /// </summary>
    public static class SynergyConstants
    {
        /// <summary>Id of the predefined category that holds items of no category.</summary>
        public static readonly string NotCategoryId = Guid.Empty.ToString();

        /// <summary>Connection name, category name and category: the full name of a source category.</summary>
        public const string QueryCategoryNameFormat = "{0}.{1}.{2}";
    }
}
