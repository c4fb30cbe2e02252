/*
 * Checks RolesProviderService against an in-memory security repository made of categories,
 * activity categories, activities and user grants. As the expected results show, the mobile tasks
 * come back as the names of granted activities, in the order of the categories and their ids.
 * Authorizing by task name uses the same grants.
 */
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.Mobile.RolesProviderService;
using Xunit;

namespace Backend.Tests.MobileServices
{
    public class RolesProviderServiceTests
    {
        // Security records as the QXM master file holds them: categories -> activities -> allowed users.
        private sealed class SecurityFile : IQXMMasterRepository
        {
            /// <summary>
            /// Maps a category name to the activity category ids it holds, in order.
            /// </summary>
            public Dictionary<string, string[]> Categories = new Dictionary<string, string[]>();
            /// <summary>
            /// Maps an activity category id to an activity id. An id missing here gives null, as C2
            /// does.
            /// </summary>
            public Dictionary<string, string> ActivityOfCategory = new Dictionary<string, string>();
            public Dictionary<string, string> ActivityNames = new Dictionary<string, string>();
            /// <summary>
            /// Grants are stored as user/activityId strings, for example pat/A4.
            /// </summary>
            public HashSet<string> Grants = new HashSet<string>();

            /// <summary>
            /// Looks up by activity name: true if any activity with that name is granted to the
            /// user.
            /// </summary>
            public bool AccessAllowed(string userName, string activity) =>
                ActivityNames.Any(a => a.Value == activity && Grants.Contains(userName + "/" + a.Key));
            public bool AccessAllowedByActivityId(string userName, string activityId) => Grants.Contains(userName + "/" + activityId);
            /// <summary>
            /// An unknown category gives an empty list instead of throwing.
            /// </summary>
            public IList<SecurityActivityCategory> GetSecurityActivityHierarchyIds(string category) =>
                (Categories.TryGetValue(category, out var ids) ? ids : new string[0])
                .Select(id => new SecurityActivityCategory { SecurityActCategoryId = id }).ToList();
            public string GetActivityIdFromActivityCategoryId(string id) => ActivityOfCategory.TryGetValue(id, out var a) ? a : null;
            /// <summary>
            /// An unknown activity id throws KeyNotFoundException from the indexer.
            /// </summary>
            public string GetActivityName(string activityId) => ActivityNames[activityId];
            public bool IsUserAnAdministrator(string userName) => false;
            public bool CanUserCanAccessCompany(string userName, string companyName, string path) => false;
            public IDictionary<string, bool> RetrieveCompaniesUserCanAccess(string userName) => new Dictionary<string, bool>();
            public string GetSecurityUserId(string userName) => userName;
            public IEnumerable<string> GetRolesForActivity(string activityId) => new string[0];
            public void Dispose() { }
        }

        private sealed class User : ICurrentUserProvider
        {
            public string CurrentUser { get; set; }
        }

        [Fact]
        public void MobileTasksOfTheCurrentUserFollowCategoryOrderAndSkipDeniedOrEmptyEntries()
        {
            var file = new SecurityFile();
            file.Categories["Mobile Address Book"] = new[] { "C1", "C2" };
            file.Categories["Mobile Projects"] = new[] { "C3", "C4" };
            file.Categories["Mobile Intelligence"] = new[] { "C5" };
            file.ActivityOfCategory["C1"] = "A1";
            file.ActivityOfCategory["C3"] = "A3";
            file.ActivityOfCategory["C4"] = "A4";
            file.ActivityOfCategory["C5"] = "A5";
            file.ActivityNames["A1"] = "View contacts";
            file.ActivityNames["A3"] = "Daily logs";
            file.ActivityNames["A4"] = "RFIs";
            file.ActivityNames["A5"] = "Dashboards";
            // Pat holds A1, A4 and A5 but not A3, which only lee has. C2 maps to no activity.
            file.Grants.UnionWith(new[] { "pat/A1", "pat/A4", "pat/A5", "lee/A3" });

            var service = new RolesProviderService(file, new User { CurrentUser = "pat" });

            // The order follows the categories and their ids. C1 comes first, then C4 because C3
            // is denied, then C5. C2 is skipped because it has no activity.
            Assert.Equal(new[] { "View contacts", "RFIs", "Dashboards" }, service.GetAllMobileTasksForCurrentUser());
            Assert.True(service.AuthorizeForCurrentUser("RFIs"));
            Assert.False(service.AuthorizeForCurrentUser("Daily logs"));
        }
    }
}
