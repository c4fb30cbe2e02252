// Stands in for the framework's Sage.Activation.TypeFactoryException: a component could not be created.
using System;

namespace Sage.Activation
{
    [Serializable]
    public class TypeFactoryException : Exception
    {
        public TypeFactoryException(string message, Exception innerException) : base(message, innerException) { }
    }
}
