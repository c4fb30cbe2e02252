// Stand-in for the PelraRo.Json attribute naming the data source type a field maps to.
using System;

namespace PelraRo.Json
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class SageDSTypeMappingAttribute : Attribute
    {
        public SageDSTypeMappingAttribute(string typeName)
        {
            TypeName = typeName;
        }

        public string TypeName { get; }
    }
}
