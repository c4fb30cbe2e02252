// Written from its callers (062's field report repositories); no source of it was in the first commit.
namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>The file codes IPervasiveConnect.GetFileNum takes; NotSpecified is its default, any file code.</summary>
    public enum FileNumIndex
    {
        NotSpecified = 0
    }
}
