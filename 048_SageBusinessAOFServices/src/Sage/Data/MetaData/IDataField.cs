using System;

namespace Sage.Data.MetaData
{
    /// <summary>
    /// A field of the metadata: the entity it belongs to and its section.
    /// </summary>
    public interface IDataField
    {
        Guid EntityId { get; }
        int SectionNumber { get; }
    }
}
