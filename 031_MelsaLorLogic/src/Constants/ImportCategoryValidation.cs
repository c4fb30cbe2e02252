namespace MelsaLor.Logic
{
    /// <summary>
    /// Results of the import's sub-category check (HasSubCategories): a category with sub-categories
    /// is allowed into the merged entry, one without is a question left out of it.
    /// </summary>
    public static class ImportCategoryValidation
    {
        public const bool Yes = true;
        public const bool Question = false;
    }
}
