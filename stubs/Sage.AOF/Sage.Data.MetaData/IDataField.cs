// Stands in for the AOF framework's metadata contract Sage.Data.MetaData.IDataField.
using System;
using System.Data;

namespace Sage.Data.MetaData
{
    /// <summary>
    /// A field of the metadata: the entity it belongs to, its section, how it is formatted and
    /// shown, and the list of values it may take.
    /// </summary>
    public interface IDataField
    {
        Guid EntityId { get; }
        int SectionNumber { get; }
        int CorrespondenceCode { get; }
        bool Formatted { get; }
        bool AlphaRightJustify { get; }
        int ColumnSize { get; }
        Type DataType { get; }
        int DefaultWidth { get; }
        string FieldDescription { get; }
        DataSet ListData { get; }
        int NumItems { get; }
    }
}
