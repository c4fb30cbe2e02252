using System.Data;
using System.Linq;
using Backend.Tests.AOFServices;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.Security;
using VelreLor.LicenseAdmin.Core.Services;
using VelreLor.LicenseAdmin.Infrastructure.Services;
using Xunit;

namespace Backend.Tests.Security
{
    /// <summary>
    /// The licence administration lists the security database's users through Sage.Business.Security,
    /// on the session the process has put in the working set.
    /// </summary>
    public class SecurityUsersTests
    {
        [Fact]
        public void StoUsersAreListedByName()
        {
            // The entity service keeps the users that other tests stored: they give way to these.
            SageEntityService store = new SageEntityService(new TestSession());
            DataSet stored = store.GetEntity(UserServices.UserEntity, UserServices.AllUsersOperation, false);
            DataTable table = stored.Tables[UserClass.UserTable];
            foreach (DataRow row in table.Rows)
                row.Delete();
            table.Rows.Add("2", "zoe", "Estimator", null);
            table.Rows.Add("1", "adam", "Administrator", "DOMAIN\\adam");
            store.UpdateEntity(stored);

            using (WorkingSet ws = new WorkingSet())
            {
                ws.AddValue(Constants.Session, new TestSession(), WorkingSetScope.Process);
                try
                {
                    using (var proxy = new LicenseProxyService())
                    {
                        var listed = new LicenseAdminService(proxy).GetSTOUsers().ToList();
                        Assert.Equal(new[] { "adam", "zoe" }, listed.Select(u => u.Item2));
                        Assert.Equal("DOMAIN\\adam", listed[0].Item4);
                        Assert.Null(listed[1].Item4);
                    }
                }
                finally
                {
                    ws.RemoveValue(Constants.Session, WorkingSetScope.Process);
                }
            }
        }
    }
}
