using System.Collections.Generic;

namespace Sage.BISQL.Entities
{
  /// <summary>Structure used to pass all metadata about a column.</summary>
  public class TsFieldMetaData
  {
    /// <summary>The list of possible values used to support enumerations in UX.</summary>
    public IEnumerable<string> CustomList;

    /// <summary>The value of the default view when the column is an enumeration.</summary>
    public string CustomListDefault;

    /// <summary>The metadata for a field from the global dictionary.</summary>
    public FieldDefinition FieldDefinition;

    /// <summary>If set, overridden whether or not the column is read-only.</summary>
    public bool? IsReadonly;

    /// <summary>If set, overridden whether or not the column is required.</summary>
    public bool? IsRequired;

    /// <summary>If set, overridden whether or not the column is visible.</summary>
    public bool? IsVisible;

    /// <summary>The collection of applicable sections for a field.</summary>
    public IEnumerable<TsSection> Sections;
  }
}
