// Stands in for the AOF framework's Sage.AOF.DataUpdateException: an entity update failed (the cause is the inner exception).
using System;

namespace Sage.AOF
{
    [Serializable]
    public class DataUpdateException : Exception
    {
        public DataUpdateException(string message, Exception innerException) : base(message, innerException) { }
    }
}
