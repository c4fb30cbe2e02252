using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.CodeAnalysis;

namespace Sage.BISQL.Entities
{
  /// <summary>Class mapping to the Lists database table.</summary>
  [SuppressMessage(@"Microsoft.StyleCop.CSharp.NamingRules", @"SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "Database layout")]
  [SuppressMessage(@"ReSharper", @"InconsistentNaming")]
  [SuppressMessage(@"ReSharper", @"UnassignedField.Global")]
  public class TSListItem
  {
    /// <summary>Column corresponding to LI_FullDescription in the database table Lists.</summary>
    public string FullDescription;

    /// <summary>Column corresponding to LI_Default in the database table Lists.</summary>
    public bool IsDefaultValue;

    /// <summary>Column corresponding to LI_Value in the database table Lists.</summary>
    public int ItemIndex;

    /// <summary>Column corresponding to LI_ShortDescription in the database table Lists.</summary>
    public string ShortName;
  }
}
