/*
 * One dashboard to import: the uploaded file id, a target name, a category, a subcategory and a
 * global flag.
 */
namespace Dashboard.Core.DTO
{
    public class ImportDashboardDTO
    {
        public string FileId { get; set; }

        public string DashboardName { get; set; }

        public string CategoryName { get; set; }

        public string SubCategoryName { get; set; }

        public bool IsGlobal { get; set; }
    }
}
