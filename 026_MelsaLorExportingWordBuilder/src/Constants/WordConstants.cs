namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Word layout names: header/footer item JSON keys and types, page number field text, page break
    /// element names and the row count after which a grid table is split.
    /// </summary>
    public static class WordConstants
    {
        public const int MaximumRowNumberReturn = 1000;
        public const int MinimumRowNumberReturn = 0;
        public const int PIXEL_TO_INCH_RATIO = 96;

        // Header and footer items.
        public const string OBJECT_TYPE_KEY = "type";
        public const string WIDTH_RATIO_KEY = "widthRatio";
        public const string TEXT_KEY = "text";
        public const string OBJECT_TYPE_TITLE = "title";
        public const string OBJECT_TYPE_SUBTITLE = "subtitle";
        public const string OBJECT_TYPE_DESCRIPTION = "description";
        public const string OBJECT_TYPE_PAGE_NO = "pageNumber";
        public const string OBJECT_TYPE_DATE = "date";
        public const string OBJECT_TYPE_CUSTOM_TEXT = "customText";
        public const string OBJECT_TYPE_IMAGE = "image";
        public const string CUSTOM_FOOTER_CURRENT_DATE_TEXT = "{reportName}";
        public const string CUSTOM_FOOTER_CURRENT_DATE_PLACEHOLDER = "{currentDateTime}";
        public const string CUSTOM_FOOTER_CURRENT_USERNAME = "{currentUserName}";
        public const string CUSTOM_FOOTER_CURRENT_TENANT = "{tenantName}";

        // "Page Number of Total Page Numbers": the text between the two numbers is the content group.
        public const string PAGE_CONTENT = "Delimiter";
        public const string PAGE_PATTERN = "Page Number (?<Delimiter>.*?) Total Page Numbers";
        public const string PAGE_FORMAT = " {0} ";
        public const string PAGE_TEXT = "1";

        // Local names of the page break paragraph and of the break symbol.
        public const string BreakPageType = "br";
        public const string SymbolPageBreakType = "sym";
    }
}
