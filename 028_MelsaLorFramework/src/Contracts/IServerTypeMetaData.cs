/*
 * A read-only server type string, carried as metadata.
 */
namespace MelsaLor.Framework.Contracts
{
    public interface IServerTypeMetaData
    {
        string ServerType { get; }
    }
}
