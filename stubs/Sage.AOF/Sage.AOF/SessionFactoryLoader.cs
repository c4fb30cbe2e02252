// Stands in for the AOF framework's Sage.AOF.SessionFactoryLoader: creates the session factory that the "Sage.AOF.SessionFactory" setting names and asks it for a session.
using System;
using System.Configuration;

namespace Sage.AOF
{
    public static class SessionFactoryLoader
    {
        public const string SessionFactorySetting = "Sage.AOF.SessionFactory";

        public static ISession GetSession()
        {
            string typeName = ConfigurationManager.AppSettings[SessionFactorySetting];
            if (string.IsNullOrEmpty(typeName))
                throw new ConfigurationErrorsException("No session factory is configured (" + SessionFactorySetting + ").");
            ISessionFactory factory = (ISessionFactory)Sage.Business.AOF.SageEntityService.CreateComponentFromName(typeName);
            return factory.GetSession();
        }
    }
}
