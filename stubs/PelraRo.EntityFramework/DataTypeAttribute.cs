// Stand-in for the outside entity framework's DataType attribute (the stored data type of an entity field).
using System;

namespace PelraRo.MetaDataInterfaces
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DataTypeAttribute : Attribute
    {
        public DataTypeAttribute(DataType dataType)
        {
            DataType = dataType;
        }

        public DataType DataType { get; }
    }
}
