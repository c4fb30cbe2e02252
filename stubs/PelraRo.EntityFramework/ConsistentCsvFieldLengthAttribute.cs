// Stand-in for the outside entity framework's ConsistentCsvFieldLength attribute (the field's fixed CSV length).
using System;

namespace PelraRo.MetaDataInterfaces
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ConsistentCsvFieldLengthAttribute : Attribute
    {
        public ConsistentCsvFieldLengthAttribute(int length)
        {
            Length = length;
        }

        public int Length { get; }
    }
}
