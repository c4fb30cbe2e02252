/*
 * Holds a single category name constant, Uncategorized.
 */
namespace MelsaLor.Framework.Constants
{
    public static class CategortyNames
    {
        public const string Uncategorized = "Uncategorized";
    }
}
