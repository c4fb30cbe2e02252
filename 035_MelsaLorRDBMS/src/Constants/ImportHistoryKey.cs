/*
 * Lists the column keys of an import history record: the imported object and file, its type,
 * status and error, who created and modified it and when, where it was saved, and its category.
 */
namespace MelsaLor.RDBMS.Constants
{
    public static class ImportHistoryKey
    {
        public const string ObjectName = "ObjectName";
        public const string FileName = "FileName";
        public const string TypeName = "TypeName";
        public const string Created = "Created";
        public const string CreatedBy = "CreatedBy";
        public const string Modified = "Modified";
        public const string ModifiedBy = "ModifiedBy";
        public const string StatusName = "StatusName";
        public const string ErrorMessage = "ErrorMessage";
        public const string SaveInto = "SaveInto";
        public const string CategoryName = "CategoryName";
        public const string SubCategoryName = "SubCategoryName";
    }
}
