/*
 * Generic operation result that adds a typed Data payload property.
 */
using MelsaLor.Framework.Models;

namespace MelsaLor.API.Results
{
    public class DataResult<T> : OperationResult
    {
        public T Data { get; set; }
    }
}
