/*
 * Turns a pipe-separated operation string into a trimmed list: " a | b ||c" gives a, b, c. Null or
 * empty input leaves SupportedOperations null rather than empty.
 */
using System. Collections. Generic;
using System. Linq;

namespace MelsaLor.Framework.CustomAttributes
{
    public class SupportOperationsAttribute : System.Attribute
    {
        public SupportOperationsAttribute(string operations)
        {
            if (string.IsNullOrEmpty(operations))
                return;

            SupportedOperations = operations.Split(new [] { '|' }, System.StringSplitOptions.RemoveEmptyEntries)
                                            .Select(x => x.Trim())
                                            .ToList();
        }

        public List<string> SupportedOperations { get; set; }
    }
}
