/*
 * Defines one setup step that takes a CRE session and connection info.
 */
using Sage.Data.AOF;
using Sage.Data.CRE;

namespace Sage.Data.CRE
{
    public interface ICREConnectionInitializer
    {
        void InitializeConnection(CRESession session, IConnectionInfo connection);
    }
}
