/*
 * Reads the current tenant's id from the thread's principal. It returns null when the principal is
 * not a UserContext or has no current tenant, so callers must handle a missing tenant.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using System;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.XPath;
using System.Security.Cryptography.Xml;
using System.Threading;

namespace MelsaLor.Framework.Utility
{
    public class UserContextUtil
    {
        public UserContextUtil()
        {
        }

        public static Guid? GetSelectedTenant()
        {
            var userContext = Thread.CurrentPrincipal as UserContext;
            if (userContext == null) return null;
            var tenant = userContext.CurrentTenant;
            if (tenant == null) return null;
            return tenant.Id;
        }
    }
}
