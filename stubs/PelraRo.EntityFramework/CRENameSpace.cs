// Stand-in for the outside entity framework's data contract namespace names.
namespace PelraRo.MetaDataInterfaces
{
    public static class CRENameSpace
    {
        public const string EntitiesNamespace = "http://schemas.datacontract.org/2004/07/CRE.Entities";
    }
}
