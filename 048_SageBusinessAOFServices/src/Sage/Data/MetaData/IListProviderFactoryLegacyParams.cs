namespace Sage.Data.MetaData
{
    /// <summary>
    /// What older list provider factories are also given: the field's section.
    /// </summary>
    public interface IListProviderFactoryLegacyParams
    {
        int SectionNumber { get; }
    }
}
