/*
 * Returns the session stored in the thread's WorkingSet when it exposes a "SystemConnection"
 * object, and otherwise gets a session from SessionFactoryLoader.
 */
using Sage.AOF;
using Sage.Business.AOF;

namespace Sage.MINOVIO.Security.Upgrade
{
    public static class SessionHelper
    {
        public static ISession RetrieveSession()
        {
            var ws = new WorkingSet();
            return RetrieveSession(ws);
        }

        /// <summary>
        /// Method to retrieve the session from WorkingSet
        /// </summary>
        /// <param name="ws">WorkingSet</param>
        /// <returns>Session</returns>
        public static ISession RetrieveSession(WorkingSet ws)
        {
            ISession session = null;

            if (ws.Contains(Constants.Session, WorkingSetScope.Thread))
                session = ws.GetValue(Constants.Session, WorkingSetScope.Thread) as ISession;

            // A stored session that is missing, is not an ISession, or has no system connection
            // falls through to the factory.
            if (session != null && session.GetObject("SystemConnection") != null)
                return session;

            return SessionFactoryLoader.GetSession();
        }
    }
}
