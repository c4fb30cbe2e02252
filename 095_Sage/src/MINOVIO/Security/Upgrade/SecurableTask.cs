/*
 * Runs one security upgrade step, chosen by UpgradeTaskId, against roles, activities and activity
 * categories through three service objects that share one entity service. The caller sets the
 * public properties and then calls SecureIt, which dispatches to helpers that look records up by
 * name, create the ones that are missing, and link them to the application administrator role. The
 * helpers read the record that the previous lookup left in a service's cache, so the order of
 * calls within each case matters. Progress is reported through ProgressUpdate. Any exception is
 * caught, raises FailureOccurred and is logged. The administrator role id and the last parent and
 * ordering stay set on the instance across repeated calls.
 */
using System;
using Sage.Business.Security;
using Sage.Business.AOF;
using Sage.Logging;
using System.Data;

namespace Sage.MINOVIO.Security.Upgrade
{
    public class SecurableTask
    {
        /// <summary>
        /// These three services are created together in SecureIt when any of them is null, or
        /// supplied by the SecureIt overload; every helper works through them.
        /// </summary>
        private RoleServices _rServices;
        private ActivityServices _saServices;
        private ActivityCategoryServices _acServices;
        /// <summary>
        /// Filled by RetrieveAppAdminRole only while empty, so a value passed to the SecureIt
        /// overload skips the role lookup.
        /// </summary>
        private string _AppAdminRoleID;

        /// <summary>
        /// Name of the role that RetrieveAppAdminRole looks up to find the administrator role id.
        /// </summary>
        private static string _AppAdminDescription = "Application Administrator";

        private string _AppAbbr;
        private string _NewTaskID;
        private string _NewActName;
        private string _NewActDisplayName;
        private string _NewActDescription;
        private string _NewActID;
        private string _AppActCatName;
        private string _NewActCatName;
        private string _NewActCatDisplayName;
        private string _NewActCatDescription;
        /// <summary>
        /// Target position of a new category among its parent's direct subcategories; siblings
        /// already at or above it may be shifted to free the slot.
        /// </summary>
        private short _NewActCatRelativeOrdering;
        private string _ParentActivityCategoryName;
        private string _NewActCatID;
        /// <summary>
        /// When true, UpdateCategoryRoleRelation grants the category to every displayed non-system
        /// role that already holds the parent; UpdateSecurityActivityCategory clears it when the
        /// category already exists.
        /// </summary>
        private bool _DefaultCheckStateToParentalValue;
        /// <summary>
        /// Together with _lastParentActivityCategoryID, remembers the previous category placed by
        /// this instance, so later categories under the same parent with rising orderings skip
        /// sibling renumbering.
        /// </summary>
        private short _lastActivityCategoryRelativeOrdering = -1;
        private string _lastParentActivityCategoryID;

        /// <summary>
        /// Selects the work SecureIt performs. UpdateLogTypeFilter does nothing unless a subclass
        /// overrides it.
        /// </summary>
        public enum UpgradeTaskIdentifier
        {
            CreateNewActivity = 0,
            CreateNewCategory = 1,
            UpdateActivityCategoryTrackedToFalse = 2,
            RemoveSecuredTask = 3,
            UpdateLogTypeFilter = 4,
            RenameSecuredTask = 5,
            RemoveActivityCategory = 6
        }

        /// <summary>
        /// Raised once per SecureIt call on every task path, always with the text "Updating Tasks".
        /// </summary>
        public event EventHandler<UpdateProgressEventArgs> ProgressUpdate;
        /// <summary>
        /// Raised from the catch in SecureIt; the exception itself is not passed on or rethrown.
        /// </summary>
        public event EventHandler<EventArgs> FailureOccurred;

        public UpgradeTaskIdentifier UpgradeTaskId { get; set; }
        public string NewTaskID { get => _NewTaskID; set => _NewTaskID = value; }
        public string ApplicationAbbreviation { get => _AppAbbr; set => _AppAbbr = value; }
        public string NewActivityName { get => _NewActName; set => _NewActName = value; }
        public string NewActivityDisplayName { get => _NewActDisplayName; set => _NewActDisplayName = value; }
        public string NewActivityDescription { get => _NewActDescription; set => _NewActDescription = value; }
        public string NewActivityCategoryName { get => _NewActCatName; set => _NewActCatName = value; }
        public string ApplicationActivityCategoryName { get => _AppActCatName; set => _AppActCatName = value; }
        public string NewActivityCategoryDisplayName { get => _NewActCatDisplayName; set => _NewActCatDisplayName = value; }
        public string NewActivityCategoryDescription { get => _NewActCatDescription; set => _NewActCatDescription = value; }
        public short NewActivityCategoryRelativeOrdering { get => _NewActCatRelativeOrdering; set => _NewActCatRelativeOrdering = value; }
        public string ParentActivityCategoryName { get => _ParentActivityCategoryName; set => _ParentActivityCategoryName = value; }
        public bool DefaultCheckStateToParentalValue { get => _DefaultCheckStateToParentalValue; set => _DefaultCheckStateToParentalValue = value; }

        /// <summary>
        /// Abbreviation joined directly to the task id, for example "AB" and "12" give "AB12";
        /// stored on newly created activities.
        /// </summary>
        private string NewActivityAlternateActivityId
        {
            get
            {
                return string.Format("{0}{1}", this.ApplicationAbbreviation, this.NewTaskID);
            }
        }
        private string NewActivityID { get => _NewActID; set => _NewActID = value; }
        private string NewActivityCategoryID { get => _NewActCatID; set => _NewActCatID = value; }

        /// <summary>
        /// Nothing in this class assigns _NumSteps, so this stays at 1.
        /// </summary>
        public static int NumberOfSteps => _NumSteps;
        private static int _NumSteps = 1;
      
        public SecurableTask()
        {
        }

        public void SecureIt()
        {
            // If any one service is missing, all three are replaced with new instances bound to an
            // entity service built from the current session.
            if (_rServices == null || _saServices == null || _acServices == null)
            {
                IEntityService entityService = EntityServiceFactory.Create(SessionHelper.RetrieveSession());

                _rServices = new RoleServices();
                _rServices.EntityService = entityService;

                _saServices = new ActivityServices();
                _saServices.EntityService = entityService;

                _acServices = new ActivityCategoryServices();
                _acServices.EntityService = entityService;
            }

            try
            {
                #region Per upgrade Task
                // Values outside the enum match no case, so nothing runs and no event fires.
                switch (this.UpgradeTaskId)
                {
                    case UpgradeTaskIdentifier.UpdateActivityCategoryTrackedToFalse:
                        UpdateActivityCategoryTrackedToFalse();
                        FireProgressUpdateEvent();
                        break;
                    case UpgradeTaskIdentifier.RemoveSecuredTask:
                        RemoveSecuredTask();
                        FireProgressUpdateEvent();
                        break;
                    case UpgradeTaskIdentifier.RemoveActivityCategory:
                        RemoveActivityCategory();
                        FireProgressUpdateEvent();
                        break;
                    case UpgradeTaskIdentifier.UpdateLogTypeFilter:
                        UpdateLogTypeFilter();
                        FireProgressUpdateEvent();
                        break;
                    case UpgradeTaskIdentifier.RenameSecuredTask:
                        RenameSecuredTask();
                        FireProgressUpdateEvent();
                        break;
                    // The order is required: the admin role id must be known before any relation
                    // is added, the activity must be loaded or created before its role link and
                    // before NewActivityID is used, and the category must be loaded or created
                    // before its links.
                    case UpgradeTaskIdentifier.CreateNewActivity:
                        FireProgressUpdateEvent();
                        RetrieveAppAdminRole();
                        UpdateSecurityActivity();
                        UpdateActivityRoleRelation();
                        UpdateSecurityActivityCategory();
                        UpdateCategoryActivityRelation();
                        UpdateCategoryRoleRelation();
                        break;

                    case UpgradeTaskIdentifier.CreateNewCategory:
                        FireProgressUpdateEvent();
                        RetrieveAppAdminRole();
                        UpdateSecurityActivityCategory();
                        UpdateCategoryRoleRelation();
                        break;
                };
                #endregion               
            
            }
            catch
            {
                //  send failure event
                if (this.FailureOccurred != null)
                    this.FailureOccurred(this, new EventArgs());
                
                // Reached for any exception from any step; steps already saved before the failure
                // are not undone here.
                Sage.Logging.Log.CreateEntry("Upgrading security failed", LogType.Error, LogSeverity.Error);
            }
        }

        /// <summary>
        /// Injects shared services and a known admin role id; they remain on the instance for later
        /// calls to the parameterless SecureIt.
        /// </summary>
        public void SecureIt(Sage.Business.Security.RoleServices rServices, ActivityServices saServices,
           ActivityCategoryServices acServices, string appAdminRoleID)
        {
            _rServices = rServices;
            _saServices = saServices;
            _acServices = acServices;
            _AppAdminRoleID = appAdminRoleID;
            SecureIt();
        }

        /// <summary>
        /// ActivityCategoryExists leaves the matching category in the cache, and
        /// DeleteActivityCategory is called right after that lookup.
        /// </summary>
        private void RemoveActivityCategory()
        {
            if (ActivityCategoryExists())
            {
                _acServices.DeleteActivityCategory();
            }
        }
        
        /// <summary>
        /// The category is removed first; ActivityExists then loads the activity by name so that
        /// DeleteActivity follows that lookup.
        /// </summary>
        private void RemoveSecuredTask()
        {
            RemoveActivityCategory();

            if (ActivityExists())
            {
                _saServices.DeleteActivity();
            }
        }

        /// <summary>
        /// Empty hook for subclasses; the base class performs no work for this task.
        /// </summary>
        protected virtual void UpdateLogTypeFilter()
        {
            
        }

        private void UpdateActivityCategoryTrackedToFalse()
        {
            string actcatid = ActivityCategoryClass.GetIdFromName(_acServices.EntityService, this.NewActivityCategoryName);
            _acServices.GetActivityCategory(actcatid);
            if (_acServices.CachedActivityCategory != null)
            {
                // The name check guards against a lookup that returns a record with a different
                // name; string.Equals is case-sensitive, so only an exact match is changed.
                if (_acServices.CachedActivityCategory.ActivityCategoryName.Equals(this.NewActivityCategoryName))
                {
                    _acServices.CachedActivityCategory.Tracked = false;
                    _acServices.SaveActivityCategory();
                }
            }
        }

        /// <summary>
        /// Renames the category and the activity independently; either part runs even if the other
        /// is skipped.
        /// </summary>
        private void RenameSecuredTask()
        {
            if (!string.IsNullOrEmpty(NewActivityCategoryName))
            {
                string actcatid = ActivityCategoryClass.GetIdFromName(_acServices.EntityService, NewActivityCategoryName);
                _acServices.GetActivityCategory(actcatid);
                if (_acServices.CachedActivityCategory != null)
                {
                    if (_acServices.CachedActivityCategory.ActivityCategoryName.Equals(this.NewActivityCategoryName))
                    {
                        _acServices.CachedActivityCategory.DisplayName = NewActivityCategoryDisplayName;
                        _acServices.CachedActivityCategory.Description = NewActivityCategoryDescription;
                        _acServices.SaveActivityCategory();
                    }
                }
            }
            
            // A non-numeric, zero, negative or out-of-range task id leaves the value at or below
            // zero and skips the activity rename; for example "12" gives 12 and proceeds, while
            // "abc" gives 0.
            short newTaskIDInt = 0;
            short.TryParse(NewTaskID, out newTaskIDInt);
            if (newTaskIDInt > 0 && !string.IsNullOrEmpty(ApplicationAbbreviation))
            {
                // Convert.ToInt16 reparses the same string; this line is reached only after
                // TryParse produced a positive value.
                _saServices.GetActivityByTask(System.Convert.ToInt16(NewTaskID), ApplicationAbbreviation);
                if (_saServices.CachedActivity != null)
                {
                    // Only the display name changes, and only when the activity found for the task
                    // carries exactly the expected name.
                    if (_saServices.CachedActivity.ActivityName.Equals(this.NewActivityName))
                    {
                        _saServices.CachedActivity.DisplayName = NewActivityDisplayName;
                        _saServices.SaveActivity();
                    }
                }
            }
        }

        private void FireProgressUpdateEvent()
        {
            if (this.ProgressUpdate != null)
                this.ProgressUpdate(this, new UpdateProgressEventArgs("Updating Tasks"));
        }

        private static string AppAdminDescription
        {
            get { return _AppAdminDescription; }
        }

        /// <summary>
        /// The role is looked up by name at most once per instance, because the id stays set
        /// afterwards.
        /// </summary>
        private void RetrieveAppAdminRole()
        {
            if (string.IsNullOrEmpty(_AppAdminRoleID))
            {
                _rServices.GetRoleByName(AppAdminDescription);
                _AppAdminRoleID = _rServices.CachedRole.SecurityRoleId;
            }          
        }

        /// <summary>
        /// Reuses an existing activity with exactly this name and keeps its id; otherwise one is
        /// created.
        /// </summary>
        private void UpdateSecurityActivity()
        { 
            _saServices.GetActivityByName(this.NewActivityName);
            if (_saServices.CachedActivity !=null)
                if (_saServices.CachedActivity.ActivityName.Equals(this.NewActivityName))
                {
                    this.NewActivityID = _saServices.CachedActivity.ActivityId;
                    return;
                }

            CreateNewSecurityActivity();                    
        }

        /// <summary>
        /// The new activity is saved enabled, and its generated id is read back from the cache
        /// after the save.
        /// </summary>
        private void CreateNewSecurityActivity()
        {
            _saServices.NewActivity();
            _saServices.CachedActivity.ActivityName = this.NewActivityName;
            _saServices.CachedActivity.DisplayName = this.NewActivityDisplayName;
            _saServices.CachedActivity.Disabled = false;
            _saServices.CachedActivity.Description = this.NewActivityDescription;
            _saServices.CachedActivity.AlternateActivityId = this.NewActivityAlternateActivityId;
            _saServices.SaveActivity();

            this.NewActivityID = _saServices.CachedActivity.ActivityId ;
        }
       
        /// <summary>
        /// Adds the admin role link only when it is absent and saves only then, so running the
        /// upgrade again changes nothing.
        /// </summary>
        private void UpdateActivityRoleRelation()
        {
            if (!_saServices.ActivityRolesRelations.AssociationExistsById(_AppAdminRoleID))
            {
                _saServices.ActivityRolesRelations.AddAssociationById(_AppAdminRoleID);
                _saServices.SaveActivity();
            }
        }

        /// <summary>
        /// Loads an existing category by name or creates it under its parent, first making room in
        /// the parent's ordering if needed.
        /// </summary>
        private void UpdateSecurityActivityCategory()
        {
            if(ActivityCategoryExists())
            {
                this.NewActivityCategoryID = _acServices.CachedActivityCategory.ActivityCategoryId;
                // A category that already exists has the flag cleared, so
                // UpdateCategoryRoleRelation does not copy parent grants to roles again.
                if (this.DefaultCheckStateToParentalValue)
                {
                    // after intital upgrade, this value will already be set to existing parrent
                    this.DefaultCheckStateToParentalValue = false;
                    return;
                }
            }
            else
            {
                string applicationActCatID = ActivityCategoryClass.GetIdFromName(_acServices.EntityService,
                    this.ApplicationActivityCategoryName);
                string parentId = ActivityCategoryClass.GetIdFromName(_acServices.EntityService,
                    this.ParentActivityCategoryName);

                // Fast path: same parent as the previous call and a higher ordering, so the new
                // slot is assumed free.
                if (parentId == _lastParentActivityCategoryID && NewActivityCategoryRelativeOrdering > _lastActivityCategoryRelativeOrdering)
                {
                    _lastActivityCategoryRelativeOrdering = NewActivityCategoryRelativeOrdering;
                    
                }
                else
                {
                    // Counts how many siblings occupy consecutive orderings from the target
                    // upward; for target 3 with siblings at 3, 4 and 6, the passes find 3 and then
                    // 4, find no 5, and stop with a count of 2.
                    DataTable dtSubCategories = _acServices.GetDirectSubCategories(parentId);

                    bool duplicateCategorized = true;
                    int numerCategories = 0;
                    // Each pass restarts the scan after one hit and the loop ends on a pass with
                    // no hit; a null table skips counting entirely.
                    while (duplicateCategorized && dtSubCategories != null)
                    {
                        duplicateCategorized = false;
                        foreach (DataRow row in dtSubCategories.Rows)
                        {
                            string actcatName = row[ActivityCategoryClass.ActivityCategoryNameColumn].ToString();
                            string actcatid = ActivityCategoryClass.GetIdFromName(_acServices.EntityService, actcatName);
                            _acServices.GetActivityCategory(actcatid);

                            if (_acServices.CachedActivityCategory.RelativeOrdering == (NewActivityCategoryRelativeOrdering + numerCategories))
                            {
                                duplicateCategorized = true;
                                numerCategories++;
                                break;
                            }
                        }
                    }

                    if (numerCategories > 0)
                    {
                        // Shifts each sibling whose ordering lies in [target, target + count) up
                        // by one; in the example, 3 becomes 4 and 4 becomes 5, 6 is untouched, and
                        // slot 3 is freed.
                        foreach (DataRow row in dtSubCategories.Rows)
                        {
                            string actcatName = row[ActivityCategoryClass.ActivityCategoryNameColumn].ToString();
                            string actcatid = ActivityCategoryClass.GetIdFromName(_acServices.EntityService, actcatName);
                            _acServices.GetActivityCategory(actcatid);

                            // if it's equal to and less than the affected works, bump it numerCategories number of times
                            if (_acServices.CachedActivityCategory.RelativeOrdering >= NewActivityCategoryRelativeOrdering && _acServices.CachedActivityCategory.RelativeOrdering < (NewActivityCategoryRelativeOrdering + numerCategories))
                            {
                                _acServices.CachedActivityCategory.RelativeOrdering += 1;
                                _acServices.SaveActivityCategory();
                            }
                        }
                    }

                    // Recorded after the renumbering so the next call under this parent can take
                    // the fast path.
                    _lastParentActivityCategoryID = parentId;
                    _lastActivityCategoryRelativeOrdering = NewActivityCategoryRelativeOrdering;
                }

                // The category is created only when none with this name existed; an existing one
                // keeps its parent and ordering.
                CreateNewSecurityActivityCategory(parentId, applicationActCatID);
            }

            return;    
        }

        /// <summary>
        /// Leaves the looked-up category in the service cache, and callers read or delete that
        /// cached record right after this returns.
        /// </summary>
        private bool ActivityCategoryExists()
        {
            bool actcatexists = false;
            string actcatid = ActivityCategoryClass.GetIdFromName(_acServices.EntityService, this.NewActivityCategoryName);           
            _acServices.GetActivityCategory(actcatid);
            if (_acServices.CachedActivityCategory != null)
            {
                if (_acServices.CachedActivityCategory.ActivityCategoryName.Equals(this.NewActivityCategoryName))
                {
                    actcatexists = true;
                }
            }

            return actcatexists;
        }

        /// <summary>
        /// Leaves the looked-up activity in the service cache for RemoveSecuredTask to delete.
        /// </summary>
        private bool ActivityExists()
        {           
            bool actexists = false;
            _saServices.GetActivityByName(this.NewActivityName);
            if (_saServices.CachedActivity != null)
            {
                if (_saServices.CachedActivity.ActivityName.Equals(this.NewActivityName))
                {
                    actexists = true;
                }
            }

            return actexists;
        }

        /// <summary>
        /// New categories are saved displayed and tracked, with the application category id passed
        /// to the save; the generated id is read back afterwards.
        /// </summary>
        private void CreateNewSecurityActivityCategory(string sParentActivityCategoryID, string sAppActCatID)
        {
            _acServices.NewActivityCategory();
            _acServices.CachedActivityCategory.ActivityCategoryName = this.NewActivityCategoryName;
            _acServices.CachedActivityCategory.DisplayName = this.NewActivityCategoryDisplayName;
            _acServices.CachedActivityCategory.Description = this.NewActivityCategoryDescription;
            _acServices.CachedActivityCategory.RelativeOrdering = this.NewActivityCategoryRelativeOrdering;
            _acServices.CachedActivityCategory.ParentActivityCategoryId = sParentActivityCategoryID;
            _acServices.CachedActivityCategory.Displayed = true;
            _acServices.CachedActivityCategory.Tracked = true;
            _acServices.SaveActivityCategory(sAppActCatID);

            this.NewActivityCategoryID = _acServices.CachedActivityCategory.ActivityCategoryId;
        }

        /// <summary>
        /// Relies on NewActivityID set by UpdateSecurityActivity earlier in the same
        /// CreateNewActivity run.
        /// </summary>
        private void UpdateCategoryActivityRelation()
        {
            if (!_acServices.CategoryActivitiesRelations.AssociationExistsById(this.NewActivityID))
            {
                _acServices.CategoryActivitiesRelations.AddAssociationById(this.NewActivityID);
                _acServices.SaveActivityCategory();
            }
        }

        /// <summary>
        /// Runs after the category is loaded or created, so the relations belong to that cached
        /// category.
        /// </summary>
        private void UpdateCategoryRoleRelation()
        {
            // add app admin role
            if (!_acServices.CategoryRolesRelations.AssociationExistsById(_AppAdminRoleID))
            {
                _acServices.CategoryRolesRelations.AddAssociationById(_AppAdminRoleID);
                _acServices.SaveActivityCategory();
            }

            // update to match parent
            if (this.DefaultCheckStateToParentalValue)
            {
                // The security cache is refreshed once, and only when at least one role will be
                // checked.
                DataTable nonSystemRoles = _rServices.GetDisplayedNonSystemRoles();
                if (nonSystemRoles.Rows.Count > 0)
                    SecurityServices.ForceCacheRefresh();

                foreach (DataRow role in nonSystemRoles.Rows)
                {
                    RoleClass rolecopy = new RoleClass();
                    rolecopy.LoadValues(role);
                    _rServices.GetRoleById(rolecopy.SecurityRoleId);

                    // Grants the new category only to roles that already hold the parent category
                    // and do not yet hold the new one, saving each such role.
                    if (_rServices.RoleActivityCategoriesRelations.AssociationExistsByName(this.ParentActivityCategoryName) &&
                        !_rServices.RoleActivityCategoriesRelations.AssociationExistsByName(this.NewActivityCategoryName))
                    {
                        _rServices.RoleActivityCategoriesRelations.AddAssociationByName(this.NewActivityCategoryName);
                        _rServices.SaveRole();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Carries a short text describing the current step to ProgressUpdate handlers.
    /// </summary>
    public class UpdateProgressEventArgs : EventArgs
    {
        string _currentItem;

        public string CurrentItem
        {
            get
            {
                return _currentItem;
            }
            set
            {
                _currentItem = value;
            }
        }

        public UpdateProgressEventArgs(string currentItem)
        {
            _currentItem = currentItem;
        }
    }
}
