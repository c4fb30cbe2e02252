/*
 * Holds a single query string in a mutable object.
 */
namespace MelsaLor.Framework.Models.Contexts
{
    public class QueryNormalizerContext
    {
        public string Query { get; set; }
    }
}
