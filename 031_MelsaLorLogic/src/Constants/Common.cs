namespace MelsaLor.Logic.Users
{
    /// <summary>
    /// Paging limits of the role category tree: a page size at or above the limit pages the tree
    /// (a negative size loads all), and a parent path longer than it is a request inside a branch.
    /// </summary>
    public static class Common
    {
        public const int PageSizeLimit = 0;
    }
}
