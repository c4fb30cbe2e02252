/*
 * Runs the initializer matching a connection name against the connection info stored in the
 * session under that same name. Any exception is logged and swallowed, so a failed initialization
 * never reaches the caller.
 */
using System;
using System.Globalization;
using Sage.Data.CRE.Internal;
using Sage.AOF;
using Sage.Diagnostics;
using Sage.Data.AOF;

namespace Sage.Data.CRE
{
    public class ConnectionInitializers
    {
        #region Host
        public static ConnectionInitializers Load()
        {
            return new ConnectionInitializers();
        }
        #endregion

        #region Connection Extensions
        public void InitializeConnection(CRESession session, string connectionType)
        {
            try
            {
                ICREConnectionInitializer initializer = null;

                // Only the CoreConnection and CompanyDataFolderConnection names are recognized,
                // matched case-insensitively.
                if (String.Compare(connectionType, "CoreConnection", true, CultureInfo.CurrentCulture) == 0)
                {
                    initializer = new CoreConnection();
                }
                else if (String.Compare(connectionType, "CompanyDataFolderConnection", true, CultureInfo.CurrentCulture) == 0)
                {
                    initializer = new CompanyDataFolderConnection();
                }

                // The info object is fetched by the same name string; the as cast yields null when
                // the stored object is not an IConnectionInfo.
                initializer.InitializeConnection(session, session.GetObject(connectionType) as IConnectionInfo);
            }
            catch (Exception ex)
            {
                EventLogger.LogException(ex);
            }
        }
        #endregion
    }
}
