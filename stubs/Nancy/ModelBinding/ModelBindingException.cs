// Stand-in for Nancy's ModelBindingException: a request that does not bind to its model.
using System;

namespace Nancy.ModelBinding
{
    public class ModelBindingException : Exception
    {
        public ModelBindingException(Type boundType, string message, Exception innerException = null)
            : base("Unable to bind to type " + boundType + ": " + message, innerException)
        {
            BoundType = boundType;
        }

        public Type BoundType { get; private set; }
    }
}
