// Stands in for the AOF framework's Sage.Data.AOF.IConnectionInfo: how a data provider connects (members as its implementers in the tree give them).
using Sage.AOF;

namespace Sage.Data.AOF
{
    public interface IConnectionInfo
    {
        void ApplyParameters(WorkingSet ws);
        IConnectionInfo Clone();
        string ConnectionString { get; }
        string DBType { get; }
        void SetFlag(string flagName, object flagValue);
        void SetParameter(string parameterName, object value);
    }
}
