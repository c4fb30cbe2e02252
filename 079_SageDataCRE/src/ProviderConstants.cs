namespace Sage.Data.CRE
{
  /// <summary>
  /// The provider's special field names: the record's default values, its notes and its links.
  /// </summary>
  internal static class ProviderConstants
  {
    public const string DEFAULT_VALUES = "__DefaultValues";
    public const string NOTES = "__Notes";
    public const string LINKS = "__Links";
  }
}
