// Placeholder for Sage.Business.Security.UserServices (issue 6's security layer, not built yet): internal so it hides nothing, and it refuses.
using System;
using System.Data;

namespace Sage.Business.Security
{
    internal class UserServices
    {
        public static DataTable GetUsers(IDisposable entityService)
        {
            throw new NotSupportedException("Listing users needs the AOF security layer (Sage.Business.Security), which is not built.");
        }
    }
}
