/*
 * Holds format strings that prefix an id; for example, string.Format(CategoryFormat, 7) gives
 * "cat;#7".
 */
namespace MelsaLor.Framework.Constants
{
    public class ReportFieldFormat
    {
        public const string ConnectionFormat = "con;#{0}";
        public const string CategoryFormat = "cat;#{0}";
    }
}
