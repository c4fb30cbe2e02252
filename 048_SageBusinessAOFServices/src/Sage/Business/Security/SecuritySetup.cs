using Sage.AOF;

namespace Sage.Business.Security
{
    /// <summary>
    /// Finds the session that the security entities are read and saved through.
    /// </summary>
    public static class SecuritySetup
    {
        /// <summary>
        /// The session the process has put in the working set, else a new one from the
        /// configured session factory.
        /// </summary>
        public static ISession RetrieveSession()
        {
            using (WorkingSet ws = new WorkingSet())
            {
                ISession session = ws.GetValue(Constants.Session, WorkingSetScope.Process) as ISession;
                return session ?? SessionFactoryLoader.GetSession();
            }
        }
    }
}
