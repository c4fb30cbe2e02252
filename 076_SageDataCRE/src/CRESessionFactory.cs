/*
 * Hands out one CRESession per process, kept in the process-scoped WorkingSet under the AOF
 * session key. GetCRESession reuses a stored session, or builds one, opens its core and system
 * connections and stores it. GetSession reaches the same path through ISessionFactory. The suite
 * is assigned on every call, including when a session is reused.
 */
using System;

using Sage.AOF;

namespace Sage.Data.CRE
{
    public class CRESessionFactory : ISessionFactory
    {
        public static CRESession GetCRESession()
        {
            WorkingSet workingSet = new WorkingSet();
            CRESession session = null;

            // See if a CRESession is already in the working set
            //
            if (workingSet.Contains(Sage.AOF.Constants.Session, Sage.AOF.WorkingSetScope.Process))
            {
                session = workingSet.GetValue(Sage.AOF.Constants.Session, Sage.AOF.WorkingSetScope.Process) as CRESession;
            }

            // Set on every call, whether or not a session is reused, and before the connection
            // setup below runs.
            workingSet.AddValue(ConnectionResources.MetaDataLoadInstructions, ConnectionResources.TimberlineOffice, Sage.AOF.WorkingSetScope.Process);

            if (session == null)
            {
                session = new CRESession();
                ConnectionProvider.EstablishCoreConnection(session);
                ConnectionProvider.EstablishSystemConnection(session);

                // Add the session if none is in the working set yet
                //
                if (!workingSet.Contains(Sage.AOF.Constants.Session, Sage.AOF.WorkingSetScope.Process))
                {
                    workingSet.AddValue(Sage.AOF.Constants.Session, session, Sage.AOF.WorkingSetScope.Process);
                }
            }

            session.Suite = ConnectionResources.STOSuite;

            workingSet.Dispose();
            return session;
        }

       
        #region ISessionFactory Members

        public ISession GetSession()
        {
            return CRESessionFactory.GetCRESession();
        }

        #endregion
    }
}
