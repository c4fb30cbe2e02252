// Stand-in for the outside entity framework's data type names, as the generated entities use them.
namespace PelraRo.MetaDataInterfaces
{
    public enum DataType
    {
        DateTime,
        DateMMDDCCYYYY,
        CaseInsensitiveIdentifier
    }
}
