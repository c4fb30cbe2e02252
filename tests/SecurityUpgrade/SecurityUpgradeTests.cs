/*
 * Runs the security upgrade against an entity service created from SystemSession, whose GetObject
 * answers "SystemConnection" with the session itself and null for every other name. Security()
 * makes sure an "Application Administrator" role exists before each test. The first test builds
 * payroll categories and a retired activity, runs each task of the created task list with that
 * role's id, recomputes the left and right numbers, and then checks the new activity, category,
 * role links and removals. The other two tests call UpgradeHelper.CreateActivity for company
 * files: one checks that a true last argument throws and creates nothing, the other that one
 * company name at two paths gets two activities.
 */
using System;
using Sage.ActivitySecurity.STO;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.Security;
using Sage.MINOVIO.Security.Upgrade;
using Xunit;

namespace Backend.Tests.SecurityUpgrade
{
    /// <summary>
    /// The security upgrade applies its task list to the security roles, activities and
    /// categories held by the AOF entity service.
    /// </summary>
    public class SecurityUpgradeTests
    {
        private class SystemSession : ISession
        {
            /// <summary>
            /// The session itself serves as its system connection, and every other name answers
            /// null, as does every GetString call.
            /// </summary>
            public object GetObject(string name) { return name == "SystemConnection" ? this : null; }
            public string GetString(string name) { return null; }
        }

        private static IEntityService Security()
        {
            IEntityService es = EntityServiceFactory.Create(new SystemSession());
            // The role is created only when it is missing, so tests sharing one store never add a
            // second role of that name.
            if (RoleClass.GetIdFromName(es, "Application Administrator") == null)
            {
                RoleServices roles = new RoleServices { EntityService = es };
                roles.NewRole();
                roles.CachedRole.RoleName = "Application Administrator";
                roles.SaveRole();
            }
            return es;
        }

        /// <summary>
        /// Saves a new category and returns the id generated for it; a null parentId makes a
        /// top-level category.
        /// </summary>
        private static string AddCategory(IEntityService es, string name, string parentId)
        {
            ActivityCategoryServices categories = new ActivityCategoryServices { EntityService = es };
            categories.NewActivityCategory();
            categories.CachedActivityCategory.ActivityCategoryName = name;
            categories.CachedActivityCategory.ParentActivityCategoryId = parentId;
            categories.SaveActivityCategory();
            return categories.CachedActivityCategory.ActivityCategoryId;
        }

        [Fact]
        public void UpgradeAddsPayrollTasksAndRemovesRetiredOnes()
        {
            IEntityService es = Security();
            // Payroll Application gets three sub-categories. The Payroll Tasks id is kept because
            // the new category is expected to sit under it.
            string payroll = AddCategory(es, "Payroll Application", null);
            string payrollTasks = AddCategory(es, "Payroll Tasks", payroll);
            AddCategory(es, "Payroll Modify", payroll);
            AddCategory(es, "Payroll Setup", payroll);
            // The category "Fin Stmt Designer Settings" and the activity "FS > Settings" are
            // retired items, and the asserts at the end require the upgrade to have removed both.
            AddCategory(es, "Fin Stmt Designer Settings", null);
            ActivityServices activities = new ActivityServices { EntityService = es };
            activities.NewActivity();
            activities.CachedActivity.ActivityName = "FS > Settings";
            activities.SaveActivity();

            using (WorkingSet ws = new WorkingSet())
            {
                // The session goes into thread scope only while the tasks run and is removed again
                // right after.
                ws.AddValue(Constants.Session, new SystemSession(), WorkingSetScope.Thread);
                SecurableTaskList list = new SecurableTaskListCreator().CreateSecurableTaskList();
                RoleServices upgradeRoles = new RoleServices { EntityService = es };
                // Loads the role into CachedRole, so that its SecurityRoleId can be handed to each
                // task.
                upgradeRoles.GetRoleByName("Application Administrator");
                foreach (SecurableTask task in list.GetList())
                    task.SecureIt(upgradeRoles, new ActivityServices { EntityService = es }, new ActivityCategoryServices { EntityService = es }, upgradeRoles.CachedRole.SecurityRoleId);
                // Tasks add and remove categories, so the nested-set left and right numbers are
                // recomputed once after all of them have run; the last assert reads those numbers.
                list.RecomputeApplicationLeftRightNums();
                ws.RemoveValue(Constants.Session, WorkingSetScope.Thread);
            }

            // Looks up the activity the upgrade created for task 4170 under "PR".
            activities.GetActivityByTask(4170, "PR");
            Assert.Equal("PR > Generate Single Touch Payroll", activities.CachedActivity.ActivityName);
            Assert.True(activities.ActivityRolesRelations.AssociationExistsByName("Application Administrator"));
            ActivityCategoryServices categories = new ActivityCategoryServices { EntityService = es };
            categories.GetActivityCategory(ActivityCategoryClass.GetIdFromName(es, "Payroll Generate Single Touch Payroll"));
            Assert.Equal(payrollTasks, categories.CachedActivityCategory.ParentActivityCategoryId);
            // The parent is Payroll Tasks, while the application link points to the top-level
            // Payroll Application.
            Assert.Equal(payroll, categories.CachedActivityCategory.ApplicationActivityCategoryId);
            Assert.True(categories.CategoryActivitiesRelations.AssociationExistsById(activities.CachedActivity.ActivityId));
            Assert.True(categories.CategoryRolesRelations.AssociationExistsByName("Application Administrator"));
            activities.GetActivityByName("FS > Settings");
            // A name lookup that finds nothing leaves CachedActivity null, which shows the retired
            // activity was deleted.
            Assert.Null(activities.CachedActivity);
            Assert.Null(ActivityCategoryClass.GetIdFromName(es, "Fin Stmt Designer Settings"));
            // Payroll Application holds its three sub-categories and the three new categories under them.
            System.Data.DataRow top = ActivityCategoryClass.GetActivityCategories(es).Select("SecurityActCategoryName = 'Payroll Application'")[0];
            // In a nested set, a node has (right - left - 1) / 2 descendants. Three sub-categories
            // plus three new categories make 6, so right - left = 2 × 6 + 1 = 13.
            Assert.Equal(13, (int)top[ActivityCategoryClass.RightNumColumn] - (int)top[ActivityCategoryClass.LeftNumColumn]);
        }

        [Fact]
        public void FileActivityNeedsThePrivilegeEscalationLicence()
        {
            IEntityService es = Security();
            using (WorkingSet ws = new WorkingSet())
            {
                ws.AddValue(Constants.Session, new SystemSession(), WorkingSetScope.Process);
                try
                {
                    UpgradeHelper helper = new UpgradeHelper();
                    // With a true last argument, CreateActivity throws
                    // UnauthorizedAccessException, and the next assert shows no activity was left
                    // behind.
                    Assert.Throws<UnauthorizedAccessException>(() => helper.CreateActivity("", "/data/Co1/GL.DAT", "Co1", null, true));
                    Assert.Null(ActivityClass.GetIdFromName(es, "GL.DATCo1"));
                    // With false, the activity is created and its name is returned: the file name
                    // followed by the company, "GL.DAT" + "Co1".
                    Assert.Equal("GL.DATCo1", helper.CreateActivity("", "/data/Co1/GL.DAT", "Co1", null, false));
                    // The static lookup reads the session from the working set, which here is set
                    // in process scope.
                    ActivityServices activity = UpgradeHelper.GetSecurityActivity("GL.DATCo1");
                    Assert.True(activity.ActivityRolesRelations.AssociationExistsByName("Application Administrator"));
                    Assert.Equal("Requires access to GL.DAT for company Co1.", activity.CachedActivity.Description);
                }
                finally
                {
                    ws.RemoveValue(Constants.Session, WorkingSetScope.Process);
                }
            }
        }

        [Fact]
        public void TwoCompaniesOfOneNameGetAnActivityEach()
        {
            IEntityService es = Security();
            using (WorkingSet ws = new WorkingSet())
            {
                ws.AddValue(Constants.Session, new SystemSession(), WorkingSetScope.Process);
                try
                {
                    UpgradeHelper helper = new UpgradeHelper();
                    string first = helper.CreateActivity("", "/data/Acme/AP.DAT", "Acme", null, false);
                    // Same file name and company under a different folder: the two calls must
                    // still return different names and create separate activities.
                    string second = helper.CreateActivity("", "/backup/Acme/AP.DAT", "Acme", null, false);
                    Assert.NotEqual(first, second);
                    Assert.NotEqual(ActivityClass.GetIdFromName(es, first), ActivityClass.GetIdFromName(es, second));
                }
                finally
                {
                    ws.RemoveValue(Constants.Session, WorkingSetScope.Process);
                }
            }
        }
    }
}
