/*
 * Label store that is read and written by a string source key.
 */
namespace VelreLor.AccountingCore.Repositories
{
    public interface ICustomLabelsRepository
    {
        string GetLabel(string source);
        void SetLabel(string source, string value);
    }
}
