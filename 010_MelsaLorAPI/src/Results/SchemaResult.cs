/*
 * Operation result carrying a DBSource and a DifferentConnectionAndSchema flag.
 */
using MelsaLor.Framework.Models;

namespace MelsaLor.API.Results
{
    public class SchemaResult : OperationResult
    {
        public DBSource DBSource { get; set; }
        public bool DifferentConnectionAndSchema { get; set; }

    }
}
