// Stands in for the AOF framework's metadata contract Sage.Data.MetaData.IDataField.
using System;

namespace Sage.Data.MetaData
{
    /// <summary>
    /// A field of the metadata: the entity it belongs to, its section and how it is formatted.
    /// </summary>
    public interface IDataField
    {
        Guid EntityId { get; }
        int SectionNumber { get; }
        int CorrespondenceCode { get; }
        bool Formatted { get; }
    }
}
