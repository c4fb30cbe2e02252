/*
 * Column names of a report's category and sub-category ids.
 */
namespace MelsaLor.Framework.Constants
{
    public static class ReportColumnName
    {
        public const string CategoryId = "CategoryId";
        public const string SubCategoryId = "SubCategoryId";
    }
}
