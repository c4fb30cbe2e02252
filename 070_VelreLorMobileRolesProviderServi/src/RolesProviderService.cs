/*
 * Answers permission questions about whoever the current-user provider reports, using the master
 * repository for all lookups. The single-task check goes straight to the repository. The category
 * query walks that category's hierarchy entries, maps each to an activity id and keeps the names
 * of activities the user may access. The all-tasks query runs the category query once for each of
 * three fixed categories and joins the results.
 */
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Interfaces;
using System;
using System.Collections.Generic;

namespace VelreLor.Mobile.RolesProviderService
{
    public class RolesProviderService : IRolesProviderService
    {
        private readonly IQXMMasterRepository _qxmMasterRepository;
        private readonly ICurrentUserProvider _currentUserProvider;

        public RolesProviderService(IQXMMasterRepository qxmMasterRepository, ICurrentUserProvider currentUserProvider)
        {
            // Missing dependencies fail here at construction rather than on the first permission
            // query.
            _qxmMasterRepository = qxmMasterRepository ?? throw new ArgumentNullException(nameof(qxmMasterRepository));
            _currentUserProvider = currentUserProvider ?? throw new ArgumentNullException(nameof(currentUserProvider));
        }

        public bool AuthorizeForCurrentUser(string task)
        {
            var user = _currentUserProvider.CurrentUser;

            return _qxmMasterRepository.AccessAllowed(user, task);
        }

        public IList<string> GetAllMobileTasksForCurrentUser()
        {
            var tasks = new List<string>();

            // This order sets the order of the combined list; a name found in two categories
            // appears twice.
            var tasksCategory = new string[]
            {
                "Mobile Address Book",
                "Mobile Projects",
                "Mobile Intelligence"
            };

            foreach (var task in tasksCategory)
            {
                tasks.AddRange(GetTasksByCategoryForCurrentUser(task));
            }

            return tasks;
        }

        public IList<string> GetTasksByCategoryForCurrentUser(string category)
        {
            var tasks = new List<string>();
            // The user is read once, so every check in this call applies to the same user.
            var user = _currentUserProvider.CurrentUser;
            var tasksTouchDatacategories = _qxmMasterRepository.GetSecurityActivityHierarchyIds(category);

            foreach (var item in tasksTouchDatacategories)
            {
                var activityId = _qxmMasterRepository.GetActivityIdFromActivityCategoryId(item.SecurityActCategoryId);
                // Hierarchy entries whose category id resolves to no activity are skipped without
                // error.
                if (activityId != null)
                {
                    if (_qxmMasterRepository.AccessAllowedByActivityId(user, activityId))
                    {
                        // The name is looked up only after access is granted, so the result holds
                        // names rather than ids.
                        tasks.Add(_qxmMasterRepository.GetActivityName(activityId));
                    }
                }
                
            }

            return tasks;
        }
    }
}
