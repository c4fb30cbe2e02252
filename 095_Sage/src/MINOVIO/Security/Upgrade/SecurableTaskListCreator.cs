/*
 * Builds the ordered list of security-upgrade actions that a later step applies to the tree of
 * secured activities and activity categories. CreateSecurableTaskList, the only public method,
 * creates a fresh SecurableTaskList and appends SecurableTask objects in a fixed order. Each
 * private factory method returns a new, fully initialized task describing one action on an entry
 * identified by name: create an activity or category, rename one, remove one, or mark a category
 * as untracked. A block of mobile-project tasks is appended only when IsSet finds a current-user
 * registry value equal to "1". Numeric IDs are either literal strings or a static base field plus
 * an offset in steps of ten. One helper walks an iterator of display-name and table-handle pairs
 * and pushes a generated task for each straight into a caller's list.
 */
using System;
using System.Collections.Generic;

namespace Sage.MINOVIO.Security.Upgrade
{
	/// <summary>
	/// Instances carry no state of their own; the only fields are static ID bases that nothing in
	/// this class assigns after initialization, so every instance yields the same IDs and, for a
	/// given registry setting, the same task sequence.
	/// </summary>
	public sealed class SecurableTaskListCreator
	{
		#region Private Fields

		/// <summary>
		/// Base ID for the mobile-project group; the root task uses it as is and each child adds a
		/// multiple of ten. For example, the contract-control category gets 7500 + 70 = 7570 and
		/// the quick-add contract-items task gets 7500 + 270 = 7770. The sum is turned into the
		/// string NewTaskID with ToString.
		/// </summary>
		private static int _nFirstMobileProjectTaskID = 7500;
		/// <summary>
		/// Base ID for the insights group: the root task takes 7600 itself, the reports category
		/// 7600 + 10 = 7610 and the report-manager task 7600 + 20 = 7620.
		/// </summary>
		private static int _nFirstInsightsTaskID = 7600;
		/// <summary>
		/// Base ID for the address-book group: root 7700, quick-add contact 7710, set-up contact
		/// 7720.
		/// </summary>
		private static int _nFirstMobileAddressBookTaskID = 7700;
		/// <summary>
		/// Base ID for the SQL data-access group: root category 7800 and read-access category 7810;
		/// the per-table read tasks take their IDs from a local counter in
		/// CreateAndAddSQLDataAccessReadAccessSubTasks, not from this field.
		/// </summary>
		private static int _nFirstSQLDataAccessTaskID = 7800;
		/// <summary>
		/// Base ID for the API group: root category 7900, payroll category 7910, enter-time task
		/// 7920, add-cost-code task 7930.
		/// </summary>
		private static int _nFirstAPIsTaskID = 7900;

		#endregion

		#region Public Methods

		/// <summary>
		/// Each call returns a new list whose order is exactly the order of the AddTask calls
		/// below. The result depends on one thing only: whether the registry flag read by IsSet is
		/// on. With the flag off, the list holds the fixed removal, update and rename entries plus
		/// the three trailing payroll tasks. With it on, fifteen mobile-project tasks sit between
		/// those two groups.
		/// </summary>
		public SecurableTaskList CreateSecurableTaskList()
		{
			// A fresh list on every call, so callers never share tasks or see tasks pile up across
			// invocations.
			var listTasks = new SecurableTaskList();

			// The list opens with changes to existing entries rather than new ones: the settings
			// activity is removed by category and activity name, then the finalize-field-reports
			// category is flagged untracked.
			listTasks.AddTask(RemoveFSSettingsTask());
			listTasks.AddTask(UpdatePJFinalizeFieldReports());
			// Five renames follow. Void checks (3100) and the two move-checks directions (7010,
			// 7020) carry an ID, abbreviation and activity name plus new display text. The
			// move-checks category rename carries only category text. The close-fiscal-year rename
			// carries 3150.
			listTasks.AddTask(RenameAPVoidChecksTask());
			listTasks.AddTask(RenameAPMoveChecksTask());
			listTasks.AddTask(RenameAPMoveChecksCurrentToHistoryTask());
			listTasks.AddTask(RenameAPMoveChecksHistoryToHistoryTask());
			listTasks.AddTask(RenameAPCloseFiscalYearTask());
			// Lien-waiver cleanup is queued in pairs: the clear and change activity removals come
			// before the removal of the 'Accounts Payable Lien Waivers' category. Likewise the
			// current-to-history and history-to-history removals come before the 'Accounts Payable
			// Move Lien Waivers' category removal.
			listTasks.AddTask(RemoveAPClearLienWaiversTask());
			listTasks.AddTask(RemoveAPChangeLienWaiversTask());
			listTasks.AddTask(RemoveAPLienWaiversActivityCategory());
			listTasks.AddTask(RemoveAPMoveLienWaiversCurrentToHistoryTask());
			listTasks.AddTask(RemoveAPMoveLienWaiversHistoryToHistoryTask());
			listTasks.AddTask(RemoveAPMoveLienWaiversActivityCategory());
			// Last of the unconditional edits: a category-only rename under 'Tools' that supplies
			// no task ID, abbreviation or activity name.
			listTasks.AddTask(RenameDesktopToolsOptionsTask());
			// Check the registry for development setting
			if (IsSet(@"Software\Sage\CM", "EnableNewTasks"))
			{
				// Inside this block each category is queued before any task that names it as
				// ParentActivityCategoryName. Contract control (7570) precedes commitment COs
				// (7580), and that category precedes its release and revise tasks (7590, 7600).
				// Change requests (7610) then precede edit-approved (7620) and update-estimate
				// (7630), which precedes update-approved-estimate (7640). Change orders (7650)
				// precede 7660 and 7670. Quick adds (7740) precede 7750, 7760 and 7770. When IsSet
				// returns false, none of these fifteen tasks is added.
				listTasks.AddTask(CreateMobileProjectsContractControlCategory());
				listTasks.AddTask(CreateMobileProjectsCommitmentCOsCategory());
				listTasks.AddTask(CreateMobileProjectsReleaseCommitmentCOsToAccountingTask());
				listTasks.AddTask(CreateMobileProjectsReviseCommitmentTask());
				listTasks.AddTask(CreateMobileProjectsContractControlChangeRequestsCategory());
				listTasks.AddTask(CreateMobileProjectsEditApprovedChangeRequestsTask());
				listTasks.AddTask(CreateMobileProjectsUpdateJobEstimateCategory());
				listTasks.AddTask(CreateMobileProjectsUpdateApprovedJobEstimateTask());
				listTasks.AddTask(CreateMobileProjectsChangeOrdersCategory());
				listTasks.AddTask(CreateMobileProjectsReleaseChangeOrdersToAccountingTask());
				listTasks.AddTask(CreateMobileProjectsReviseContractAmountTask());			
				listTasks.AddTask(CreateMobileProjectsQuickAddsCategory());
				listTasks.AddTask(CreateMobileProjectsQuickAddExtrasTask());
				listTasks.AddTask(CreateMobileProjectsQuickAddCostCodesTask());
				listTasks.AddTask(CreateMobileProjectsQuickAddContractItemsTask());
			}
			// These three payroll creations are appended whatever the registry flag says. They use
			// literal IDs 4170, 7021 and 4180 and hang under 'Payroll Tasks', 'Payroll Modify' and
			// 'Payroll Setup' with orderings 10, 4 and 9.
			listTasks.AddTask(CreatePRGenerateSingleTouchPayrollTask());
			listTasks.AddTask(CreatePRSingleTouchPayrollSettingsTask());
			listTasks.AddTask(CreatePRSetupSingleTouchPayrollCompanies());
			// The caller receives the list as built; nothing here validates IDs, names or parent
			// links before returning.
			return listTasks;
		}

		/// <summary>
		/// Reads one value under HKEY_CURRENT_USER and returns true only when its string form is
		/// exactly "1". A missing key, a missing value, any other content or any exception while
		/// reading all give false. CreateSecurableTaskList uses it only to decide whether the
		/// mobile-project block is added.
		/// </summary>
		private static bool IsSet(string strKey, string strSettingName)
		{
			// The whole lookup sits in the try so that failures of the registry call, the null
			// handling and the conversion all end in the same false result.
			try
			{
				// OpenSubKey with a single argument opens the key read-only and returns null when
				// the path does not exist. The using block disposes a non-null handle on every
				// exit, including the return inside it.
				using (Microsoft.Win32.RegistryKey objKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strKey))
				{
					// A DWORD value of 1 and a string value "1" both pass, because both render as
					// "1". A DWORD 2, "true" or "01" fail the comparison. A null key from
					// OpenSubKey, or a null from GetValue for a missing value name, throws
					// NullReferenceException at this line, and the catch turns that into false.
					return objKey.GetValue(strSettingName).ToString() == "1";
				}
			}
			catch
			{
				// Every exception is absorbed without logging, so an absent, unreadable or oddly
				// typed setting behaves exactly like the flag being off.
				return false;
			}
		}
		#endregion

		#region Private Methods (new tasks)

		/// <summary>
		/// Builds a create-activity task with literal ID 7010 under the 'Project Management Tools'
		/// category. Its new category is ordered 1 among its siblings, and the bracketed token in
		/// the display names is kept verbatim.
		/// </summary>
		private SecurableTask CreatePJMoveJobsTask()
		{
			// Like every CreateNewActivity task in this class, it fills the full set of
			// properties. These are the abbreviation, the string ID, the activity name, display
			// name and description, the application category, the new category's name, display
			// name, description and relative ordering, and the parent category name.
			return new SecurableTask { UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PJ",
				NewTaskID = "7010",
				NewActivityName = "PJ > Move Jobs",
				NewActivityDisplayName = "Move [16IP]",
				NewActivityDescription = "PJ > Move Jobs",
				ApplicationActivityCategoryName = "Project Management Application",
				NewActivityCategoryName = "Project Management Move Jobs",
				NewActivityCategoryDisplayName = "Move [16IP]",
				NewActivityCategoryDescription = "Project Management Move Jobs",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Project Management Tools"
			};
		}

		/// <summary>
		/// Builds a create-activity task with literal ID 7008 under 'General Ledger Move
		/// Transactions' at ordering 1. The activity name and description use the same path-style
		/// text.
		/// </summary>
		private SecurableTask CreateGLMoveNewToNewTask()
		{
			return new SecurableTask { UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "GL",
				NewTaskID = "7008",
				NewActivityName = "GL > Move Transactions > New to New",
				NewActivityDisplayName = "New to New",
				NewActivityDescription = "GL > Move Transactions > New to New",
				ApplicationActivityCategoryName = "General Ledger Application",
				NewActivityCategoryName = "General Ledger New to New",
				NewActivityCategoryDisplayName = "New to New",
				NewActivityCategoryDescription = "General Ledger New to New",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "General Ledger Move Transactions"
			};
		}

		/// <summary>
		/// A removal only needs the two names that locate the entry, its category and its activity.
		/// ID, abbreviation, display text and ordering are left unset on this object.
		/// </summary>
		private SecurableTask RemoveFSSettingsTask()
        {
            return new SecurableTask { NewActivityCategoryName = "Fin Stmt Designer Settings", NewActivityName = "FS > Settings", UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RemoveSecuredTask };
		}

		/// <summary>
		/// Removal located by the 'Accounts Payable Clear Lien Waivers' category and the path-style
		/// activity name; it is queued ahead of the category-level removal of 'Accounts Payable
		/// Lien Waivers'.
		/// </summary>
		private SecurableTask RemoveAPClearLienWaiversTask()
        {
            return new SecurableTask
			{
				NewActivityCategoryName = "Accounts Payable Clear Lien Waivers",
				NewActivityName = "AP > Lien Waivers > Clear Lien Waivers",
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RemoveSecuredTask
			};
		}

		/// <summary>
		/// Same shape as the clear-lien-waivers removal, but it locates the change activity by its
		/// own category and activity name.
		/// </summary>
		private SecurableTask RemoveAPChangeLienWaiversTask()
        {
            return new SecurableTask
			{
				NewActivityCategoryName = "Accounts Payable Change Lien Waivers",
				NewActivityName = "AP > Lien Waivers > Change Lien Waivers",
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RemoveSecuredTask
			};
		}

		/// <summary>
		/// A category-level removal: only the category name is given, and the action is
		/// RemoveActivityCategory rather than RemoveSecuredTask, so no activity name is needed.
		/// </summary>
		private SecurableTask RemoveAPLienWaiversActivityCategory()
        {
            return new SecurableTask { NewActivityCategoryName = "Accounts Payable Lien Waivers", UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RemoveActivityCategory };
		}

		/// <summary>
		/// Removal of the current-to-history move activity, located by category and activity name;
		/// it is queued before the removal of the 'Accounts Payable Move Lien Waivers' category.
		/// </summary>
		private SecurableTask RemoveAPMoveLienWaiversCurrentToHistoryTask()
        {
            return new SecurableTask
			{
				NewActivityCategoryName = "Accounts Payable Move Lien Waivers Current to History",
				NewActivityName = "AP > Move > Lien Waivers > Current to History",
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RemoveSecuredTask
			};
		}

		/// <summary>
		/// Removal of the history-to-history move activity; same two locating names, same
		/// RemoveSecuredTask action as its current-to-history twin.
		/// </summary>
		private SecurableTask RemoveAPMoveLienWaiversHistoryToHistoryTask()
        {
            return new SecurableTask
			{
				NewActivityCategoryName = "Accounts Payable Move Lien Waivers History to History",
				NewActivityName = "AP > Move > Lien Waivers > History to History",
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RemoveSecuredTask
			};
		}

		/// <summary>
		/// Category-level removal of 'Accounts Payable Move Lien Waivers'. CreateSecurableTaskList
		/// queues it after both move-activity removals.
		/// </summary>
		private SecurableTask RemoveAPMoveLienWaiversActivityCategory()
        {
			return new SecurableTask
			{
				NewActivityCategoryName = "Accounts Payable Move Lien Waivers",
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RemoveActivityCategory
			};
		}

		/// <summary>
		/// Carries only a category name and the UpdateActivityCategoryTrackedToFalse action, with
		/// no activity name or ID. It is the second task CreateSecurableTaskList queues.
		/// </summary>
		private SecurableTask UpdatePJFinalizeFieldReports()
        {
			return new SecurableTask
			{
				NewActivityCategoryName = "Project Management Finalize Field Reports",
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.UpdateActivityCategoryTrackedToFalse
			};
		}

		/// <summary>
		/// Builds a create-activity task with literal ID 3420 under 'Project Management Field
		/// Reports' at ordering 1. Here the activity name is the short title, while the description
		/// holds the path-style text.
		/// </summary>
		private SecurableTask CreatePJFieldReportsSendTimeToPRTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PJ",
				NewTaskID = "3420",
				NewActivityName = "Send Time to Payroll",
				NewActivityDisplayName = "Send Time to Payroll",
				NewActivityDescription = "PJ > Field Reports > Send Time to Payroll",
				ApplicationActivityCategoryName = "Project Management Application",
				NewActivityCategoryName = "Project Management Send Time to Payroll",
				NewActivityCategoryDisplayName = "Send Time to Payroll",
				NewActivityCategoryDescription = "Project Management Send Time to Payroll",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Project Management Field Reports"
			};
		}

		/// <summary>
		/// Builds a create-activity task with ID 15208 under 'Project Management Change Requests'
		/// at ordering 3. It is one of five tasks in this class that set
		/// DefaultCheckStateToParentalValue to true.
		/// </summary>
		private SecurableTask CreatePJUpdateJobEstimateTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PJ",
				NewTaskID = "15208",
				NewActivityName = "PJ > Allow Change Request Update Job Estimate",
				NewActivityDisplayName = "Allow Update [16I] Estimate",
				NewActivityDescription = "PJ Allow Change Request Update Job Estimate",
				ApplicationActivityCategoryName = "Project Management Application",
				NewActivityCategoryName = "Project Management Allow Update Job Estimate",
				NewActivityCategoryDisplayName = "Allow Update [16I] Estimate",
				NewActivityCategoryDescription = "Project Management Allow Update Job Estimate",
				NewActivityCategoryRelativeOrdering = 3,
				ParentActivityCategoryName = "Project Management Change Requests",
				DefaultCheckStateToParentalValue = true
			};
		}

		/// <summary>
		/// ID 15209, ordering 1. Its parent is the category that CreatePJUpdateJobEstimateTask
		/// creates, 'Project Management Allow Update Job Estimate', which gives a two-level chain.
		/// It also sets DefaultCheckStateToParentalValue.
		/// </summary>
		private SecurableTask CreatePJUpdateJobEstimateApprovedTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PJ",
				NewTaskID = "15209",
				NewActivityName = "PJ > Allow Change Request Update Job Estimate Approved",
				NewActivityDisplayName = "Allow Update [16I] Estimate Approved",
				NewActivityDescription = "PJ Allow Change Request Update Job Estimate Approved",
				ApplicationActivityCategoryName = "Project Management Application",
				NewActivityCategoryName = "Project Management Allow Update Job Estimate Approved",
				NewActivityCategoryDisplayName = "Allow Update [16I] Estimate Approved",
				NewActivityCategoryDescription = "Project Management Allow Update Job Estimate Approved",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Project Management Allow Update Job Estimate",
				DefaultCheckStateToParentalValue = true
			};
		}

		/// <summary>
		/// Builds a create-activity task with literal ID "1". Its application category and parent
		/// are both 'Document Management', and its new category is at ordering 5.
		/// </summary>
		private SecurableTask CreateDMManageOverridesTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "DM",
				NewTaskID = "1",
				NewActivityName = "DM > Rules Based Routing > Manage Overrides",
				NewActivityDisplayName = "Manage Overrides",
				NewActivityDescription = "DM > Rules Based Routing > Manage Overrides",
				ApplicationActivityCategoryName = "Document Management",
				NewActivityCategoryName = "DM Manage Overrides",
				NewActivityCategoryDisplayName = "Manage Overrides",
				NewActivityCategoryDescription = "Document Management Manage Overrides",
				NewActivityCategoryRelativeOrdering = 5,
				ParentActivityCategoryName = "Document Management"
			};
		}

		/// <summary>
		/// Builds a create-activity task with ID 3149 under 'Payroll Tasks' at ordering 15. The
		/// category description is the bare title with no module prefix.
		/// </summary>
		private SecurableTask CreatePRFederalEfileTask()
		{
			return new SecurableTask
            {
                UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
                ApplicationAbbreviation = "PR",
                NewTaskID = "3149",
                NewActivityName = "PR > Federal eFile and Reporting",
                NewActivityDisplayName = "Federal eFile and Reporting",
                NewActivityDescription = "PR > Federal eFile and Reporting",
                ApplicationActivityCategoryName = "Payroll Application",
                NewActivityCategoryName = "Payroll Federal eFile and Reporting",
                NewActivityCategoryDisplayName = "Federal eFile and Reporting",
                NewActivityCategoryDescription = "Federal eFile and Reporting",
                NewActivityCategoryRelativeOrdering = 15,
                ParentActivityCategoryName = "Payroll Tasks"
            };
		}

		/// <summary>
		/// ID 3129 under 'Payroll Tasks' at ordering 12; otherwise the same layout as the federal
		/// variant.
		/// </summary>
		private SecurableTask CreatePRStateEfileTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PR",
				NewTaskID = "3129",
				NewActivityName = "PR > State eFile and Reporting",
				NewActivityDisplayName = "State eFile and Reporting",
				NewActivityDescription = "PR > State eFile and Reporting",
				ApplicationActivityCategoryName = "Payroll Application",
				NewActivityCategoryName = "Payroll State eFile and Reporting",
				NewActivityCategoryDisplayName = "State eFile and Reporting",
				NewActivityCategoryDescription = "State eFile and Reporting",
				NewActivityCategoryRelativeOrdering = 12,
				ParentActivityCategoryName = "Payroll Tasks"
			};
		}

		/// <summary>
		/// ID 3148 at ordering 16 under 'Payroll Tasks'. The category name and display text include
		/// 'Canadian', but the activity name and description do not.
		/// </summary>
		private SecurableTask CreatePRCanadianEfileTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PR",
				NewTaskID = "3148",
				NewActivityName = "PR > eFile and Reporting",
				NewActivityDisplayName = "eFile and Reporting",
				NewActivityDescription = "PR > eFile and Reporting",
				ApplicationActivityCategoryName = "Payroll Application",
				NewActivityCategoryName = "Payroll Canadian eFile and Reporting",
				NewActivityCategoryDisplayName = "Canadian eFile and Reporting",
				NewActivityCategoryDescription = "Canadian eFile and Reporting",
				NewActivityCategoryRelativeOrdering = 16,
				ParentActivityCategoryName = "Payroll Tasks"
			};
		}

		/// <summary>
		/// ID 3133 under 'Accounts Payable Tasks' at ordering 18. Activity and category texts carry
		/// the same form title.
		/// </summary>
		private SecurableTask CreateAP1099EfileTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "3133",
				NewActivityName = "AP > eFile Form 1099 (USA)",
				NewActivityDisplayName = "eFile Form 1099 (USA)",
				NewActivityDescription = "AP > eFile Form 1099 (USA)",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable eFile Form 1099 (USA)",
				NewActivityCategoryDisplayName = "eFile Form 1099 (USA)",
				NewActivityCategoryDescription = "eFile Form 1099 (USA)",
				NewActivityCategoryRelativeOrdering = 18,
				ParentActivityCategoryName = "Accounts Payable Tasks"
			};
		}

		/// <summary>
		/// ID 3135 under 'Accounts Payable Tasks' at ordering 19, placed right after the 3133 form
		/// task.
		/// </summary>
		private SecurableTask CreateAPT5018EfileTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "3135",
				NewActivityName = "AP > eFile Form T5018 (CAN)",
				NewActivityDisplayName = "eFile Form T5018 (CAN)",
				NewActivityDescription = "AP > eFile Form T5018 (CAN)",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable eFile Form T5018 (CAN)",
				NewActivityCategoryDisplayName = "eFile Form T5018 (CAN)",
				NewActivityCategoryDescription = "eFile Form T5018 (CAN)",
				NewActivityCategoryRelativeOrdering = 19,
				ParentActivityCategoryName = "Accounts Payable Tasks"
			};
		}

        /// <summary>
        /// ID 3490 under 'Property Management Tasks' at ordering 13. Only the category description
        /// contains a bracketed token.
        /// </summary>
        private SecurableTask CreatePM1099EfileTask()
        {
            return new SecurableTask
            {
                UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
                ApplicationAbbreviation = "PM",
                NewTaskID = "3490",
                NewActivityName = "PM > eFile Form 1099",
                NewActivityDisplayName = "eFile Form 1099",
                NewActivityDescription = "PM > eFile Form 1099",
                ApplicationActivityCategoryName = "Property Management Application",
                NewActivityCategoryName = "Property Management eFile Form 1099",
                NewActivityCategoryDisplayName = "eFile Form 1099",
                NewActivityCategoryDescription = "[400I] Management eFile Form 1099",
                NewActivityCategoryRelativeOrdering = 13,
                ParentActivityCategoryName = "Property Management Tasks"
            };
        }

		/// <summary>
		/// ID 3115 under 'Accounts Payable Tasks' at ordering 7. The display names use a bracketed
		/// token while the activity name keeps plain text.
		/// </summary>
		private SecurableTask CreateAPRecordPaymentsByCreditCardTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "3115",
				NewActivityName = "AP > Record Payments By Credit Card",
				NewActivityDisplayName = "Record Payments By [200I]",
				NewActivityDescription = "AP > Record Payments By Credit Card",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Record Payments By Credit Card",
				NewActivityCategoryDisplayName = "Record Payments By [200I]",
				NewActivityCategoryDescription = "Accounts Payable Record Payments By [200I]",
				NewActivityCategoryRelativeOrdering = 7,
				ParentActivityCategoryName = "Accounts Payable Tasks"
			};
		}

		/// <summary>
		/// ID 3117 under 'Accounts Payable Tasks' at ordering 8, next to the 3115 payments task.
		/// </summary>
		private SecurableTask CreateAPVerifyStatementBalanceTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "3117",
				NewActivityName = "AP > Verify Statement Balance",
				NewActivityDisplayName = "Verify Statement Balance",
				NewActivityDescription = "AP > Verify Statement Balance",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Verify Statement Balance",
				NewActivityCategoryDisplayName = "Verify Statement Balance",
				NewActivityCategoryDescription = "Accounts Payable Verify Statement Balance",
				NewActivityCategoryRelativeOrdering = 8,
				ParentActivityCategoryName = "Accounts Payable Tasks"
			};
		}

		/// <summary>
		/// ID 4700 under 'Accounts Payable Setup' at ordering 7. The activity name 'AP &gt; Credit
		/// Cards' does not match the category name, which adds 'Setup'.
		/// </summary>
		private SecurableTask CreateAPSetupCreditCardsTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "4700",
				NewActivityName = "AP > Credit Cards",
				NewActivityDisplayName = "Setup [200IP]",
				NewActivityDescription = "AP > Credit Cards",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Setup Credit Cards",
				NewActivityCategoryDisplayName = "[200IP]",
				NewActivityCategoryDescription = "Accounts Payable Setup [200IP]",
				NewActivityCategoryRelativeOrdering = 7,
				ParentActivityCategoryName = "Accounts Payable Setup"
			};
		}

		/// <summary>
		/// ID 4103, the first of three vendor-setup tasks (4103 to 4105, orderings 1 to 3) under
		/// 'Accounts Payable Setup Vendors'. All three set DefaultCheckStateToParentalValue to
		/// true.
		/// </summary>
		private SecurableTask CreateAPVendorSetupElectronicPaymentTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "4103",
				NewActivityName = "AP > Vendor Setup EPS",
				NewActivityDisplayName = "[6I] Setup Electronic Payment Settings",
				NewActivityDescription = "AP > Vendor Setup Electronic Payment Settings",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Vendor Setup EPS",
				NewActivityCategoryDisplayName = "Electronic Payment Settings",
				NewActivityCategoryDescription = "Accounts Payable Setup [6I] Electronic Payment Settings",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Accounts Payable Setup Vendors",
				DefaultCheckStateToParentalValue = true
			};
		}

		/// <summary>
		/// ID 4104 at ordering 2 under the same vendor-setup parent. It sets
		/// DefaultCheckStateToParentalValue like its siblings.
		/// </summary>
		private SecurableTask CreateAPVendorSetup1099Task()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "4104",
				NewActivityName = "AP > Vendor Setup 1099",
				NewActivityDisplayName = "[6I] Setup 1099 / Tax Settings",
				NewActivityDescription = "AP > Vendor Setup 1099 / Tax Settings",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Vendor Setup 1099",
				NewActivityCategoryDisplayName = "1099 / Tax Settings",
				NewActivityCategoryDescription = "Accounts Payable Setup [6I] 1099 / Tax Settings",
				NewActivityCategoryRelativeOrdering = 2,
				ParentActivityCategoryName = "Accounts Payable Setup Vendors",
				DefaultCheckStateToParentalValue = true
			};
		}

		/// <summary>
		/// ID 4105 at ordering 3, the last of the vendor-setup group. It also sets
		/// DefaultCheckStateToParentalValue.
		/// </summary>
		private SecurableTask CreateAPVendorSetupT5018Task()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "4105",
				NewActivityName = "AP > Vendor Setup T5018",
				NewActivityDisplayName = "[6I] Setup T5018 Settings",
				NewActivityDescription = "AP > Vendor Setup T5018 Settings",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Vendor Setup T5018",
				NewActivityCategoryDisplayName = "T5018 Settings",
				NewActivityCategoryDescription = "Accounts Payable Setup [6I] T5018 Settings",
				NewActivityCategoryRelativeOrdering = 3,
				ParentActivityCategoryName = "Accounts Payable Setup Vendors",
				DefaultCheckStateToParentalValue = true
			};
		}

		/// <summary>
		/// A rename that supplies the existing activity and category names together with the new
		/// display text 'Void Payments' and a new category description. No NewActivityDescription
		/// or ordering is given.
		/// </summary>
		private SecurableTask RenameAPVoidChecksTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RenameSecuredTask,
				ApplicationAbbreviation = "AP",
				NewTaskID = "3100",
				NewActivityName = "AP > Void Checks",
				NewActivityDisplayName = "Void Payments",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Void Checks",
				NewActivityCategoryDisplayName = "Void Payments",
				NewActivityCategoryDescription = "Accounts Payable Void Payments"
			};
		}

		/// <summary>
		/// A rename with ID 3150 that changes only display names and the category description.
		/// Activity and category names stay as the path-style and full-title strings.
		/// </summary>
		private SecurableTask RenameAPCloseFiscalYearTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RenameSecuredTask,
				ApplicationAbbreviation = "AP",
				NewTaskID = "3150",
				NewActivityName = "AP > Close Fiscal Year",
				NewActivityDisplayName = "Close [128I] Year",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Close Fiscal Year",
				NewActivityCategoryDisplayName = "Close [128I] Year",
				NewActivityCategoryDescription = "Accounts Payable Close [128I] Year"
			};
		}

		/// <summary>
		/// A category-only rename: it has no abbreviation, ID or activity name. It gives 'Accounts
		/// Payable Move Checks' the display text 'Payments' and a payments-worded description.
		/// </summary>
		private SecurableTask RenameAPMoveChecksTask()
        {
            return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RenameSecuredTask,
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Move Checks",
				NewActivityCategoryDisplayName = "Payments",
				NewActivityCategoryDescription = "Accounts Payable Move Payments"
			};
		}

		/// <summary>
		/// A rename with ID 7010 for the current-to-history move. The activity display name becomes
		/// payments-worded while the category display name stays 'Current to History'.
		/// </summary>
		private SecurableTask RenameAPMoveChecksCurrentToHistoryTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RenameSecuredTask,
				ApplicationAbbreviation = "AP",
				NewTaskID = "7010",
				NewActivityName = "AP > Move > Checks > Current to History",
				NewActivityDisplayName = "Move Payments Current to History",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Move Checks Current to History",
				NewActivityCategoryDisplayName = "Current to History",
				NewActivityCategoryDescription = "Accounts Payable Move Payments Current to History"
			};
		}

		/// <summary>
		/// The history-to-history counterpart with ID 7020; it has the same field set as the 7010
		/// rename.
		/// </summary>
		private SecurableTask RenameAPMoveChecksHistoryToHistoryTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RenameSecuredTask,
				ApplicationAbbreviation = "AP",
				NewTaskID = "7020",
				NewActivityName = "AP > Move > Checks > History to History",
				NewActivityDisplayName = "Move Payments History to History",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Move Checks History to History",
				NewActivityCategoryDisplayName = "History to History",
				NewActivityCategoryDescription = "Accounts Payable Move Payments History to History"
			};
		}

		/// <summary>
		/// ID 3180 under 'Payroll Tasks' at ordering 21.
		/// </summary>
		private SecurableTask CreatePRGenerateHRFormsTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PR",
				NewTaskID = "3180",
				NewActivityName = "PR > Generate HR Forms",
				NewActivityDisplayName = "Generate HR Forms",
				NewActivityDescription = "PR > Generate HR Forms",
				ApplicationActivityCategoryName = "Payroll Application",
				NewActivityCategoryName = "Payroll Generate HR Forms",
				NewActivityCategoryDisplayName = "Generate HR Forms",
				NewActivityCategoryDescription = "PR Generate HR Forms",
				NewActivityCategoryRelativeOrdering = 21,
				ParentActivityCategoryName = "Payroll Tasks"
			};
		}

		/// <summary>
		/// ID 3131 under 'Accounts Payable Tasks' at ordering 16. Its category 'Accounts Payable
		/// Subcontractor Compliance' is the parent of the four allow-edit tasks 13131 to 13134,
		/// ordered 1 to 4.
		/// </summary>
		private SecurableTask CreateAPSubComplianceTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "3131",
				NewActivityName = "AP > Subcontractor Compliance",
				NewActivityDisplayName = "Subcontractor Compliance",
				NewActivityDescription = "AP > Subcontractor Compliance",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Subcontractor Compliance",
				NewActivityCategoryDisplayName = "Subcontractor Compliance",
				NewActivityCategoryDescription = "Accounts Payable Subcontractor Compliance",
				NewActivityCategoryRelativeOrdering = 16,
				ParentActivityCategoryName = "Accounts Payable Tasks"
			};
		}

		/// <summary>
		/// ID 13131, ordering 1 under the AP subcontractor-compliance category built just above.
		/// </summary>
		private SecurableTask CreateAPSubComplianceEditLienWaiversTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "13131",
				NewActivityName = "AP > Allow Subcontractor Compliance Edit Lien Waivers",
				NewActivityDisplayName = "Allow Subcontractor Compliance Edit Lien Waivers",
				NewActivityDescription = "AP > Allow Subcontractor Compliance Edit Lien Waivers",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Allow Edit Lien Waivers",
				NewActivityCategoryDisplayName = "Allow Edit Lien Waivers",
				NewActivityCategoryDescription = "Accounts Payable Allow Edit Lien Waivers",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Accounts Payable Subcontractor Compliance"
			};
		}

		/// <summary>
		/// ID 13132, ordering 2 under the same parent; same layout as 13131.
		/// </summary>
		private SecurableTask CreateAPSubComplianceEditCertifiedReportsTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "13132",
				NewActivityName = "AP > Allow Subcontractor Compliance Edit Certified Reports",
				NewActivityDisplayName = "Allow Subcontractor Compliance Edit Certified Reports",
				NewActivityDescription = "AP > Allow Subcontractor Compliance Edit Certified Reports",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Allow Edit Certified Reports",
				NewActivityCategoryDisplayName = "Allow Edit Certified Reports",
				NewActivityCategoryDescription = "Accounts Payable Allow Edit Certified Reports",
				NewActivityCategoryRelativeOrdering = 2,
				ParentActivityCategoryName = "Accounts Payable Subcontractor Compliance"
			};
		}

		/// <summary>
		/// ID 13133, ordering 3. A bracketed token appears only in the display names and the
		/// category description.
		/// </summary>
		private SecurableTask CreateAPSubComplianceEditCommitmentInsuranceTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "13133",
				NewActivityName = "AP > Allow Subcontractor Compliance Edit Commitment Insurance",
				NewActivityDisplayName = "Allow Subcontractor Compliance Edit [20I] Insurance",
				NewActivityDescription = "AP > Allow Subcontractor Compliance Edit Commitment Insurance",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Allow Edit Commitment Insurance",
				NewActivityCategoryDisplayName = "Allow Edit [20I] Insurance",
				NewActivityCategoryDescription = "Accounts Payable Allow Edit [20I] Insurance",
				NewActivityCategoryRelativeOrdering = 3,
				ParentActivityCategoryName = "Accounts Payable Subcontractor Compliance"
			};
		}

		/// <summary>
		/// ID 13134, ordering 4, the last child of the AP subcontractor-compliance category.
		/// </summary>
		private SecurableTask CreateAPSubComplianceEditJobMiscTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "13134",
				NewActivityName = "AP > Allow Subcontractor Compliance Edit Job Miscellaneous",
				NewActivityDisplayName = "Allow Subcontractor Compliance Edit [16I] Miscellaneous",
				NewActivityDescription = "AP > Allow Subcontractor Compliance Edit Job Miscellaneous",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Allow Edit Job Miscellaneous",
				NewActivityCategoryDisplayName = "Allow Edit [16I] Miscellaneous",
				NewActivityCategoryDescription = "Accounts Payable Allow Edit [16I] Miscellaneous",
				NewActivityCategoryRelativeOrdering = 4,
				ParentActivityCategoryName = "Accounts Payable Subcontractor Compliance"
			};
		}

		/// <summary>
		/// ID 3880 under 'Project Management Contract Control' at ordering 8. Its category is the
		/// parent of the four PJ allow-edit tasks 3881 to 3884.
		/// </summary>
		private SecurableTask CreatePJSubComplianceCategoryTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PJ",
				NewTaskID = "3880",
				NewActivityName = "PJ > Subcontractor Compliance",
				NewActivityDisplayName = "Subcontractor Compliance",
				NewActivityDescription = "PJ > Subcontractor Compliance",
				ApplicationActivityCategoryName = "Project Management Application",
				NewActivityCategoryName = "Project Management Subcontractor Compliance",
				NewActivityCategoryDisplayName = "Subcontractor Compliance",
				NewActivityCategoryDescription = "Project Management Subcontractor Compliance",
				NewActivityCategoryRelativeOrdering = 8,
				ParentActivityCategoryName = "Project Management Contract Control"
			};
		}

		/// <summary>
		/// ID 3881, ordering 1 under 'Project Management Subcontractor Compliance'.
		/// </summary>
		private SecurableTask CreatePJSubComplianceEditLienWaiversTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PJ",
				NewTaskID = "3881",
				NewActivityName = "PJ > Allow Subcontractor Compliance Edit Lien Waivers",
				NewActivityDisplayName = "Allow Subcontractor Compliance Edit Lien Waivers",
				NewActivityDescription = "PJ > Allow Subcontractor Compliance Edit Lien Waivers",
				ApplicationActivityCategoryName = "Project Management Application",
				NewActivityCategoryName = "Project Management Allow Edit Lien Waivers",
				NewActivityCategoryDisplayName = "Allow Edit Lien Waivers",
				NewActivityCategoryDescription = "Project Management Allow Edit Lien Waivers",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Project Management Subcontractor Compliance"
			};
		}

		/// <summary>
		/// ID 3882, ordering 2 under the same PJ compliance parent.
		/// </summary>
		private SecurableTask CreatePJSubComplianceEditCertifiedReportsTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PJ",
				NewTaskID = "3882",
				NewActivityName = "PJ > Allow Subcontractor Compliance Edit Certified Reports",
				NewActivityDisplayName = "Allow Subcontractor Compliance Edit Certified Reports",
				NewActivityDescription = "PJ > Allow Subcontractor Compliance Edit Certified Reports",
				ApplicationActivityCategoryName = "Project Management Application",
				NewActivityCategoryName = "Project Management Allow Edit Certified Reports",
				NewActivityCategoryDisplayName = "Allow Edit Certified Reports",
				NewActivityCategoryDescription = "Project Management Allow Edit Certified Reports",
				NewActivityCategoryRelativeOrdering = 2,
				ParentActivityCategoryName = "Project Management Subcontractor Compliance"
			};
		}

		/// <summary>
		/// ID 3883, ordering 3. The bracketed token is kept verbatim in the display names and the
		/// description.
		/// </summary>
		private SecurableTask CreatePJSubComplianceEditCommitmentInsuranceTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PJ",
				NewTaskID = "3883",
				NewActivityName = "PJ > Allow Subcontractor Compliance Edit Commitment Insurance",
				NewActivityDisplayName = "Allow Subcontractor Compliance Edit [20I] Insurance",
				NewActivityDescription = "PJ > Allow Subcontractor Compliance Edit Commitment Insurance",
				ApplicationActivityCategoryName = "Project Management Application",
				NewActivityCategoryName = "Project Management Allow Edit Commitment Insurance",
				NewActivityCategoryDisplayName = "Allow Edit [20I] Insurance",
				NewActivityCategoryDescription = "Project Management Allow Edit [20I] Insurance",
				NewActivityCategoryRelativeOrdering = 3,
				ParentActivityCategoryName = "Project Management Subcontractor Compliance"
			};
		}

		/// <summary>
		/// ID 3884, ordering 4, the last PJ compliance child.
		/// </summary>
		private SecurableTask CreatePJSubComplianceEditJobMiscTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PJ",
				NewTaskID = "3884",
				NewActivityName = "PJ > Allow Subcontractor Compliance Edit Job Miscellaneous",
				NewActivityDisplayName = "Allow Subcontractor Compliance Edit [16I] Miscellaneous",
				NewActivityDescription = "PJ > Allow Subcontractor Compliance Edit Job Miscellaneous",
				ApplicationActivityCategoryName = "Project Management Application",
				NewActivityCategoryName = "Project Management Allow Edit Job Miscellaneous",
				NewActivityCategoryDisplayName = "Allow Edit [16I] Miscellaneous",
				NewActivityCategoryDescription = "Project Management Allow Edit [16I] Miscellaneous",
				NewActivityCategoryRelativeOrdering = 4,
				ParentActivityCategoryName = "Project Management Subcontractor Compliance"
			};
		}

		/// <summary>
		/// ID 3073 under 'Job Cost Commitments' at ordering 3.
		/// </summary>
		private SecurableTask CreateJCCommitmentAllowApprovalMasterComplianceTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "JC",
				NewTaskID = "3073",
				NewActivityName = "JC > Allow Approval of Master Compliance",
				NewActivityDisplayName = "Allow Approval of Master Compliance",
				NewActivityDescription = "JC > Allow Approval of Master Compliance",
				ApplicationActivityCategoryName = "Job Cost Application",
				NewActivityCategoryName = "Job Cost Allow Approval of Master Compliance",
				NewActivityCategoryDisplayName = "Allow Approval of Master Compliance",
				NewActivityCategoryDescription = "Job Cost Allow Approval of Master Compliance",
				NewActivityCategoryRelativeOrdering = 3,
				ParentActivityCategoryName = "Job Cost Commitments"
			};
		}

		/// <summary>
		/// The project-management twin of the job-cost approval task: ID 3843 under 'Project
		/// Management Commitments', also at ordering 3.
		/// </summary>
		private SecurableTask CreatePJCommitmentAllowApprovalMasterComplianceTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PJ",
				NewTaskID = "3843",
				NewActivityName = "PJ > Allow Approval of Master Compliance",
				NewActivityDisplayName = "Allow Approval of Master Compliance",
				NewActivityDescription = "PJ > Allow Approval of Master Compliance",
				ApplicationActivityCategoryName = "Project Management Application",
				NewActivityCategoryName = "Project Management Allow Approval of Master Compliance",
				NewActivityCategoryDisplayName = "Allow Approval of Master Compliance",
				NewActivityCategoryDescription = "Project Management Allow Approval of Master Compliance",
				NewActivityCategoryRelativeOrdering = 3,
				ParentActivityCategoryName = "Project Management Commitments"
			};
		}

		/// <summary>
		/// ID 3085 under 'Accounts Payable Tasks' at ordering 11.
		/// </summary>
		private SecurableTask CreateAPGenerateElectronicPaymentTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "3085",
				NewActivityName = "AP > Generate Electronic Payments",
				NewActivityDisplayName = "Generate Electronic Payments",
				NewActivityDescription = "AP > Generate Electronic Payments",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Generate Electronic Payments",
				NewActivityCategoryDisplayName = "Generate Electronic Payments",
				NewActivityCategoryDescription = "Accounts Payable Generate Electronic Payments",
				NewActivityCategoryRelativeOrdering = 11,
				ParentActivityCategoryName = "Accounts Payable Tasks"
			};
		}

		/// <summary>
		/// ID 3113 under 'Accounts Payable Tasks' at ordering 15.
		/// </summary>
		private SecurableTask CreateAPRegenerateElectronicPaymentTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "3113",
				NewActivityName = "AP > Regenerate Electronic Payments",
				NewActivityDisplayName = "Regenerate Electronic Payments",
				NewActivityDescription = "AP > Regenerate Electronic Payments",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Regenerate Electronic Payments",
				NewActivityCategoryDisplayName = "Regenerate Electronic Payments",
				NewActivityCategoryDescription = "Accounts Payable Regenerate Electronic Payments",
				NewActivityCategoryRelativeOrdering = 15,
				ParentActivityCategoryName = "Accounts Payable Tasks"
			};
		}

		/// <summary>
		/// ID 3206 under 'Accounts Receivable Tasks' at ordering 3. Its category is the parent of
		/// five tasks with IDs 3207 to 3211 and orderings 1 to 5.
		/// </summary>
		private SecurableTask CreateARManageElectronicPaymentCategoryTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AR",
				NewTaskID = "3206",
				NewActivityName = "AR > Manage Electronic Payments",
				NewActivityDisplayName = "Manage Electronic Payments",
				NewActivityDescription = "AR > Manage Electronic Payments",
				ApplicationActivityCategoryName = "Accounts Receivable Application",
				NewActivityCategoryName = "Accounts Receivable Manage Electronic Payments",
				NewActivityCategoryDisplayName = "Manage Electronic Payments",
				NewActivityCategoryDescription = "Accounts Receivable Manage Electronic Payments",
				NewActivityCategoryRelativeOrdering = 3,
				ParentActivityCategoryName = "Accounts Receivable Tasks"
			};
		}

		/// <summary>
		/// ID 3207, ordering 1 under the AR manage-electronic-payments category.
		/// </summary>
		private SecurableTask CreateARElectronicAccountSettingsTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AR",
				NewTaskID = "3207",
				NewActivityName = "AR > Electronic Account Settings",
				NewActivityDisplayName = "Electronic Account Settings",
				NewActivityDescription = "AR > Electronic Account Settings",
				ApplicationActivityCategoryName = "Accounts Receivable Application",
				NewActivityCategoryName = "Accounts Receivable Electronic Account Settings",
				NewActivityCategoryDisplayName = "Electronic Account Settings",
				NewActivityCategoryDescription = "Accounts Receivable Electronic Account Settings",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Accounts Receivable Manage Electronic Payments"
			};
		}

		/// <summary>
		/// ID 3208, ordering 2. Display names and descriptions shorten to 'Void', while the
		/// activity and category names keep the full wording.
		/// </summary>
		private SecurableTask CreateARVoidElectronicPaymentTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AR",
				NewTaskID = "3208",
				NewActivityName = "AR > Void Electronic Payment",
				NewActivityDisplayName = "Void",
				NewActivityDescription = "AR > Void",
				ApplicationActivityCategoryName = "Accounts Receivable Application",
				NewActivityCategoryName = "Accounts Receivable Void Electronic Payment",
				NewActivityCategoryDisplayName = "Void",
				NewActivityCategoryDescription = "Accounts Receivable Void",
				NewActivityCategoryRelativeOrdering = 2,
				ParentActivityCategoryName = "Accounts Receivable Manage Electronic Payments"
			};
		}

		/// <summary>
		/// ID 3209, ordering 3; it follows the same short-display pattern with 'Delete'.
		/// </summary>
		private SecurableTask CreateARDeleteElectronicPaymentTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AR",
				NewTaskID = "3209",
				NewActivityName = "AR > Delete Electronic Payment",
				NewActivityDisplayName = "Delete",
				NewActivityDescription = "AR > Delete",
				ApplicationActivityCategoryName = "Accounts Receivable Application",
				NewActivityCategoryName = "Accounts Receivable Delete Electronic Payment",
				NewActivityCategoryDisplayName = "Delete",
				NewActivityCategoryDescription = "Accounts Receivable Delete",
				NewActivityCategoryRelativeOrdering = 3,
				ParentActivityCategoryName = "Accounts Receivable Manage Electronic Payments"
			};
		}

		/// <summary>
		/// ID 3210, ordering 4. The slash in 'Link/Unlink' is part of both the activity name and
		/// the category name.
		/// </summary>
		private SecurableTask CreateARDLinkUnLinkElectronicPaymentTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AR",
				NewTaskID = "3210",
				NewActivityName = "AR > Link/Unlink Electronic Payment",
				NewActivityDisplayName = "Link/Unlink",
				NewActivityDescription = "AR > Link/Unlink",
				ApplicationActivityCategoryName = "Accounts Receivable Application",
				NewActivityCategoryName = "Accounts Receivable Link/Unlink Electronic Payment",
				NewActivityCategoryDisplayName = "Link/Unlink",
				NewActivityCategoryDescription = "Accounts Receivable Link/Unlink",
				NewActivityCategoryRelativeOrdering = 4,
				ParentActivityCategoryName = "Accounts Receivable Manage Electronic Payments"
			};
		}

		/// <summary>
		/// ID 3211, ordering 5, the last child. Its activity name says 'Payment' while the display
		/// text is 'Create Cash Receipt'.
		/// </summary>
		private SecurableTask CreateARCreateCashReceiptElectronicPaymentTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AR",
				NewTaskID = "3211",
				NewActivityName = "AR > Create Cash Receipt Payment",
				NewActivityDisplayName = "Create Cash Receipt",
				NewActivityDescription = "AR > Create Cash Receipt",
				ApplicationActivityCategoryName = "Accounts Receivable Application",
				NewActivityCategoryName = "Accounts Receivable Create Cash Receipt Payment",
				NewActivityCategoryDisplayName = "Create Cash Receipt",
				NewActivityCategoryDescription = "Accounts Receivable Create Cash Receipt",
				NewActivityCategoryRelativeOrdering = 5,
				ParentActivityCategoryName = "Accounts Receivable Manage Electronic Payments"
			};
		}

		/// <summary>
		/// ID 3137 under 'Accounts Payable Tasks' at ordering 17.
		/// </summary>
		private SecurableTask CreateAPTaxablePaymentsReportTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "3137",
				NewActivityName = "AP > Generate Taxable Payments Report",
				NewActivityDisplayName = "Generate Taxable Payments Report",
				NewActivityDescription = "AP > Generate Taxable Payments Report",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Generate Taxable Payments Report",
				NewActivityCategoryDisplayName = "Generate Taxable Payments Report",
				NewActivityCategoryDescription = "Accounts Payable Generate Taxable Payments Report",
				NewActivityCategoryRelativeOrdering = 17,
				ParentActivityCategoryName = "Accounts Payable Tasks"
			};
		}

		/// <summary>
		/// ID 7096 under 'Accounts Payable Tools' at ordering 8. Here the bracketed token sits in
		/// the activity and category names themselves, not only in the display text.
		/// </summary>
		private SecurableTask CreateAPRecalculate1099TotalsTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AP",
				NewTaskID = "7096",
				NewActivityName = "AP > Recalculate [128I] Totals",
				NewActivityDisplayName = "Recalculate [128I] Totals",
				NewActivityDescription = "AP > Recalculate [128I] Totals",
				ApplicationActivityCategoryName = "Accounts Payable Application",
				NewActivityCategoryName = "Accounts Payable Recalculate [128I] Totals",
				NewActivityCategoryDisplayName = "Recalculate [128I] Totals",
				NewActivityCategoryDescription = "Accounts Payable Recalculate [128I] Totals",
				NewActivityCategoryRelativeOrdering = 8,
				ParentActivityCategoryName = "Accounts Payable Tools"
			};
		}

		/// <summary>
		/// ID 4095 under 'Payroll Setup' at ordering 8.
		/// </summary>
		private SecurableTask CreatePRSuperStreamFundsTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PR",
				NewTaskID = "4095",
				NewActivityName = "PR > SuperStream Funds",
				NewActivityDisplayName = "SuperStream Funds",
				NewActivityDescription = "PR > SuperStream Funds",
				ApplicationActivityCategoryName = "Payroll Application",
				NewActivityCategoryName = "Payroll SuperStream Funds",
				NewActivityCategoryDisplayName = "SuperStream Funds",
				NewActivityCategoryDescription = "Payroll SuperStream Funds",
				NewActivityCategoryRelativeOrdering = 8,
				ParentActivityCategoryName = "Payroll Setup"
			};
		}

		/// <summary>
		/// One of the five tasks here using CreateNewCategory rather than CreateNewActivity. It has
		/// ID 3000, both its application and parent categories are 'Common Tasks', and its ordering
		/// is 5. Its category name is the parent of tasks 3001 and 3002.
		/// </summary>
		private SecurableTask CreateDocumentDesignerCategory()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewCategory,
				ApplicationAbbreviation = "DD",
				NewTaskID = "3000",
				NewActivityName = "DD > Document Designer",
				NewActivityDisplayName = "Document Designer",
				NewActivityDescription = "DD > Document Designer",
				ApplicationActivityCategoryName = "Common Tasks",
				NewActivityCategoryName = "Common Tasks Document Designer",
				NewActivityCategoryDisplayName = "Document Designer",
				NewActivityCategoryDescription = "Common Tasks Document Designer",
				NewActivityCategoryRelativeOrdering = 5,
				ParentActivityCategoryName = "Common Tasks"
			};
		}

		/// <summary>
		/// ID 3001, ordering 1 under 'Common Tasks Document Designer'. Its application category
		/// stays 'Common Tasks'.
		/// </summary>
		private SecurableTask CreateDocumentDesignerManageTemplatesTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "DD",
				NewTaskID = "3001",
				NewActivityName = "DD > Manage Templates",
				NewActivityDisplayName = "Manage Templates",
				NewActivityDescription = "DD > Manage Templates",
				ApplicationActivityCategoryName = "Common Tasks",
				NewActivityCategoryName = "Document Designer Manage Templates",
				NewActivityCategoryDisplayName = "Manage Templates",
				NewActivityCategoryDescription = "Document Designer Manage Templates",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Common Tasks Document Designer"
			};
		}

		/// <summary>
		/// ID 3002, ordering 2 under the same parent as 3001.
		/// </summary>
		private SecurableTask CreateDocumentDesignerCreateDocumentsTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "DD",
				NewTaskID = "3002",
				NewActivityName = "DD > Create Documents",
				NewActivityDisplayName = "Create Documents",
				NewActivityDescription = "DD > Create Documents",
				ApplicationActivityCategoryName = "Common Tasks",
				NewActivityCategoryName = "Document Designer Create Documents",
				NewActivityCategoryDisplayName = "Create Documents",
				NewActivityCategoryDescription = "Document Designer Create Documents",
				NewActivityCategoryRelativeOrdering = 2,
				ParentActivityCategoryName = "Common Tasks Document Designer"
			};
		}

		/// <summary>
		/// ID 1050 under the desktop application category at ordering 5. Its category name is the
		/// parent of tasks 1060 and 1070.
		/// </summary>
		private SecurableTask CreateDesktopOptionsCategoryTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "DS",
				NewTaskID = "1050",
				NewActivityName = "DS > Options",
				NewActivityDisplayName = "Options",
				NewActivityDescription = "DS > Options",
				ApplicationActivityCategoryName = "Sage Common Desktop",
				NewActivityCategoryName = "Sage Common Desktop Options",
				NewActivityCategoryDisplayName = "Options",
				NewActivityCategoryDescription = "Desktop Options",
				NewActivityCategoryRelativeOrdering = 5,
				ParentActivityCategoryName = "Sage Common Desktop"
			};
		}

		/// <summary>
		/// ID 1060, ordering 1 under the desktop options category built above.
		/// </summary>
		private SecurableTask CreateOptionsManageFavoritesTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "DS",
				NewTaskID = "1060",
				NewActivityName = "DS > Manage Favorites",
				NewActivityDisplayName = "Manage Favorites",
				NewActivityDescription = "DS > Manage Favorites",
				ApplicationActivityCategoryName = "Sage Common Desktop",
				NewActivityCategoryName = "Options Manage Favorites",
				NewActivityCategoryDisplayName = "Manage Favorites",
				NewActivityCategoryDescription = "Desktop Manage Favorites",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Sage Common Desktop Options"
			};
		}

		/// <summary>
		/// ID 1070, ordering 2 under the same options parent. Its category description is a long
		/// sentence noting that running a report from an application depends on the report's own
		/// security.
		/// </summary>
		private SecurableTask CreateOptionsAccessCryatalReportsTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "DS",
				NewTaskID = "1070",
				NewActivityName = "DS > Crystal Reports",
				NewActivityDisplayName = "Crystal Reports",
				NewActivityDescription = "DS > Crystal Reports",
				ApplicationActivityCategoryName = "Sage Common Desktop",
				NewActivityCategoryName = "Options Crystal Reports",
				NewActivityCategoryDisplayName = "Crystal Reports",
				NewActivityCategoryDescription = "Desktop Crystal Reports - Crystal Reports run in content panes of Desktop. (Permission to run a Crystal Report from an application depends on the security of the report.)",
				NewActivityCategoryRelativeOrdering = 2,
				ParentActivityCategoryName = "Sage Common Desktop Options"
			};
		}

		/// <summary>
		/// A category-only rename under the 'Tools' application category. It gives 'Options' new
		/// display text and a new description and sets no ID or activity name.
		/// </summary>
		private SecurableTask RenameDesktopToolsOptionsTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.RenameSecuredTask,
				ApplicationActivityCategoryName = "Tools",
				NewActivityCategoryName = "Options",
				NewActivityCategoryDisplayName = "Desktop Settings",
				NewActivityCategoryDescription = "Desktop Settings"
			};
		}

		/// <summary>
		/// Mobile-project root: the ID is the bare base 7500 and its ordering under 'Tasks' is
		/// 1000. Insights, address book, SQL access and APIs roots use 2000, 3000, 4000 and 5000
		/// under the same parent.
		/// </summary>
		private SecurableTask CreateMobileProjectsCategory()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MP",
				NewTaskID = _nFirstMobileProjectTaskID.ToString(),
				NewActivityName = "MP > Mobile Projects",
				NewActivityDisplayName = "Mobile Projects",
				NewActivityDescription = "MP > Mobile Projects",
				NewActivityCategoryName = "Mobile Projects",
				NewActivityCategoryDisplayName = "Mobile Projects",
				NewActivityCategoryDescription = "Mobile Projects",
				NewActivityCategoryRelativeOrdering = 1000,
				ParentActivityCategoryName = "Tasks",
				ApplicationActivityCategoryName = "Tasks"
			};
		}

		/// <summary>
		/// ID 7500 + 70 = 7570, ordering 3 under 'Mobile Projects'. In the mobile groups
		/// ApplicationActivityCategoryName is set to the same value as ParentActivityCategoryName,
		/// not to a module's application category.
		/// </summary>
		private SecurableTask CreateMobileProjectsContractControlCategory()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MP",
				NewTaskID = (_nFirstMobileProjectTaskID + 70).ToString(),
				NewActivityName = "MP > Contract Control",
				NewActivityDisplayName = "Contract Control",
				NewActivityDescription = "MP > Contract Control",
				NewActivityCategoryName = "Mobile Projects Contract Control",
				NewActivityCategoryDisplayName = "Contract Control",
				NewActivityCategoryDescription = "Mobile Projects Contract Control",
				NewActivityCategoryRelativeOrdering = 3,
				ParentActivityCategoryName = "Mobile Projects",
				ApplicationActivityCategoryName = "Mobile Projects"
			};
		}

        /// <summary>
        /// ID 7500 + 80 = 7580, ordering 1 under the contract-control category. It is queued right
        /// after its parent in CreateSecurableTaskList.
        /// </summary>
        private SecurableTask CreateMobileProjectsCommitmentCOsCategory()
        {
            return new SecurableTask
            {
                UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
                ApplicationAbbreviation = "MP",
                NewTaskID = (_nFirstMobileProjectTaskID + 80).ToString(),
                NewActivityName = "MP > Commitment COs",
                NewActivityDisplayName = "Commitment COs",
                NewActivityDescription = "MP > Commitment COs",
                NewActivityCategoryName = "Mobile Projects Commitment COs",
                NewActivityCategoryDisplayName = "Commitment COs",
                NewActivityCategoryDescription = "Mobile Projects Commitment COs",
                NewActivityCategoryRelativeOrdering = 1,
                ParentActivityCategoryName = "Mobile Projects Contract Control",
                ApplicationActivityCategoryName = "Mobile Projects Contract Control"
            };
        }

        /// <summary>
        /// ID 7500 + 90 = 7590, ordering 1 under 'Mobile Projects Commitment COs'. Its category
        /// name lacks the 'Mobile Projects' prefix that its parent has.
        /// </summary>
        private SecurableTask CreateMobileProjectsReleaseCommitmentCOsToAccountingTask()
        {
            return new SecurableTask
            {
                UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
                ApplicationAbbreviation = "MP",
                NewTaskID = (_nFirstMobileProjectTaskID + 90).ToString(),
                NewActivityName = "MP > Release Commitment COs to Accounting",
                NewActivityDisplayName = "Release to Accounting",
                NewActivityDescription = "MP > Release Commitment COs to Accounting",
                NewActivityCategoryName = "Release Commitment COs to Accounting",
                NewActivityCategoryDisplayName = "Release to Accounting",
                NewActivityCategoryDescription = "Release Commitment COs to Accounting",
                NewActivityCategoryRelativeOrdering = 1,
                ParentActivityCategoryName = "Mobile Projects Commitment COs",
                ApplicationActivityCategoryName = "Mobile Projects Commitment COs"
            };
        }

        /// <summary>
        /// ID 7500 + 100 = 7600, ordering 2 under the commitment COs category, beside the 7590
        /// release task.
        /// </summary>
        private SecurableTask CreateMobileProjectsReviseCommitmentTask()
        {
            return new SecurableTask
            {
                UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
                ApplicationAbbreviation = "MP",
                NewTaskID = (_nFirstMobileProjectTaskID + 100).ToString(),
                NewActivityName = "MP > Revise Commitment",
                NewActivityDisplayName = "Revise Commitment",
                NewActivityDescription = "MP > Revise Commitment",
                NewActivityCategoryName = "Revise Commitment",
                NewActivityCategoryDisplayName = "Revise Commitment",
                NewActivityCategoryDescription = "Revise Commitment",
                NewActivityCategoryRelativeOrdering = 2,
                ParentActivityCategoryName = "Mobile Projects Commitment COs",
                ApplicationActivityCategoryName = "Mobile Projects Commitment COs"
            };
        }

        /// <summary>
        /// ID 7500 + 110 = 7610, ordering 2 under contract control. It is the parent of the 7620
        /// and 7630 entries.
        /// </summary>
        private SecurableTask CreateMobileProjectsContractControlChangeRequestsCategory()
        {
            return new SecurableTask
            {
                UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
                ApplicationAbbreviation = "MP",
                NewTaskID = (_nFirstMobileProjectTaskID + 110).ToString(),
                NewActivityName = "MP > Change Requests",
                NewActivityDisplayName = "Change Requests",
                NewActivityDescription = "MP > Change Requests",
                NewActivityCategoryName = "Mobile Projects Change Requests",
                NewActivityCategoryDisplayName = "Change Requests",
                NewActivityCategoryDescription = "Mobile Projects Change Requests",
                NewActivityCategoryRelativeOrdering = 2,
                ParentActivityCategoryName = "Mobile Projects Contract Control",
                ApplicationActivityCategoryName = "Mobile Projects Contract Control"
            };
        }

        /// <summary>
        /// ID 7500 + 120 = 7620, ordering 1 under 'Mobile Projects Change Requests'.
        /// </summary>
        private SecurableTask CreateMobileProjectsEditApprovedChangeRequestsTask()
        {
            return new SecurableTask
            {
                UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
                ApplicationAbbreviation = "MP",
                NewTaskID = (_nFirstMobileProjectTaskID + 120).ToString(),
                NewActivityName = "MP > Edit Approved Change Requests",
                NewActivityDisplayName = "Edit Approved Change Requests",
                NewActivityDescription = "MP > Edit Approved Change Requests",
                NewActivityCategoryName = "Edit Approved Change Requests",
                NewActivityCategoryDisplayName = "Edit Approved Change Requests",
                NewActivityCategoryDescription = "Mobile Projects Edit Approved Change Requests",
                NewActivityCategoryRelativeOrdering = 1,
                ParentActivityCategoryName = "Mobile Projects Change Requests",
                ApplicationActivityCategoryName = "Mobile Projects Change Requests"
            };
        }

        /// <summary>
        /// ID 7500 + 130 = 7630, ordering 2 under change requests. Its category name 'Update Job
        /// Estimate' is what the 7640 task names as its parent.
        /// </summary>
        private SecurableTask CreateMobileProjectsUpdateJobEstimateCategory()
        {
            return new SecurableTask
            {
                UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
                ApplicationAbbreviation = "MP",
                NewTaskID = (_nFirstMobileProjectTaskID + 130).ToString(),
                NewActivityName = "MP > Update Job Estimate",
                NewActivityDisplayName = "Update Job Estimate",
                NewActivityDescription = "MP > Update Job Estimate",
                NewActivityCategoryName = "Update Job Estimate",
                NewActivityCategoryDisplayName = "Update Job Estimate",
                NewActivityCategoryDescription = "Mobile Projects Update Job Estimate",
                NewActivityCategoryRelativeOrdering = 2,
                ParentActivityCategoryName = "Mobile Projects Change Requests",
                ApplicationActivityCategoryName = "Mobile Projects Change Requests"
            };
        }

        /// <summary>
        /// ID 7500 + 140 = 7640, ordering 1. Both its parent and application category are 'Update
        /// Job Estimate', a third level below contract control.
        /// </summary>
        private SecurableTask CreateMobileProjectsUpdateApprovedJobEstimateTask()
        {
            return new SecurableTask
            {
                UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
                ApplicationAbbreviation = "MP",
                NewTaskID = (_nFirstMobileProjectTaskID + 140).ToString(),
                NewActivityName = "MP > Update Approved Job Estimate",
                NewActivityDisplayName = "Update Approved Job Estimate",
                NewActivityDescription = "MP > Update Approved Job Estimate",
                NewActivityCategoryName = "Update Approved Job Estimate",
                NewActivityCategoryDisplayName = "Update Approved Job Estimate",
                NewActivityCategoryDescription = "Mobile Projects Update Approved Job Estimate",
                NewActivityCategoryRelativeOrdering = 1,
                ParentActivityCategoryName = "Update Job Estimate",
                ApplicationActivityCategoryName = "Update Job Estimate"
            };
        }

        /// <summary>
        /// ID 7500 + 150 = 7650, ordering 3 under contract control. Its category 'Contract Control
        /// Change Orders' is the parent of 7660 and 7670.
        /// </summary>
        private SecurableTask CreateMobileProjectsChangeOrdersCategory()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MP",
				NewTaskID = (_nFirstMobileProjectTaskID + 150).ToString(),
				NewActivityName = "MP > Contract Control Change Orders",
				NewActivityDisplayName = "Change Orders",
				NewActivityDescription = "MP > Contract Control Change Orders",
				NewActivityCategoryName = "Contract Control Change Orders",
				NewActivityCategoryDisplayName = "Change Orders",
				NewActivityCategoryDescription = "Contract Control Change Orders",
				NewActivityCategoryRelativeOrdering = 3,
				ParentActivityCategoryName = "Mobile Projects Contract Control",
				ApplicationActivityCategoryName = "Mobile Projects Contract Control"
			};
		}

        /// <summary>
        /// ID 7500 + 160 = 7660, ordering 1 under 'Contract Control Change Orders'. Its display
        /// text matches the commitment release task's 'Release to Accounting', but the names
        /// differ.
        /// </summary>
        private SecurableTask CreateMobileProjectsReleaseChangeOrdersToAccountingTask()
        {
            return new SecurableTask
            {
                UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
                ApplicationAbbreviation = "MP",
                NewTaskID = (_nFirstMobileProjectTaskID + 160).ToString(),
                NewActivityName = "MP > Contract Control Release Change Orders to Accounting",
                NewActivityDisplayName = "Release to Accounting",
                NewActivityDescription = "MP > Contract Control Release Change Orders to Accounting",
                NewActivityCategoryName = "Contract Control Release Change Orders to Accounting",
                NewActivityCategoryDisplayName = "Release to Accounting",
                NewActivityCategoryDescription = "Contract Control Release Change Orders to Accounting",
                NewActivityCategoryRelativeOrdering = 1,
                ParentActivityCategoryName = "Contract Control Change Orders",
                ApplicationActivityCategoryName = "Contract Control Change Orders"
            };
        }

        /// <summary>
        /// ID 7500 + 170 = 7670, ordering 2 under the change-orders category.
        /// </summary>
        private SecurableTask CreateMobileProjectsReviseContractAmountTask()
        {
            return new SecurableTask
            {
                UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
                ApplicationAbbreviation = "MP",
                NewTaskID = (_nFirstMobileProjectTaskID + 170).ToString(),
                NewActivityName = "MP > Contract Control Revise Contract Amount",
                NewActivityDisplayName = "Revise Contract Amount",
                NewActivityDescription = "MP > Contract Control Revise Contract Amount",
                NewActivityCategoryName = "Contract Control Revise Contract Amount",
                NewActivityCategoryDisplayName = "Revise Contract Amount",
                NewActivityCategoryDescription = "Contract Control Revise Contract Amount",
                NewActivityCategoryRelativeOrdering = 2,
                ParentActivityCategoryName = "Contract Control Change Orders",
                ApplicationActivityCategoryName = "Contract Control Change Orders"
            };
        }

        /// <summary>
        /// ID 7500 + 180 = 7680, ordering 3 under 'Mobile Projects'. Its category name is the
        /// parent of the RFIs (7690) and field-reports (7710) categories.
        /// </summary>
        private SecurableTask CreateMobileProjectsDocumentsCategory()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MP",
				NewTaskID = (_nFirstMobileProjectTaskID + 180).ToString(),
				NewActivityName = "MP > Documents",
				NewActivityDisplayName = "Documents",
				NewActivityDescription = "MP > Documents",
				NewActivityCategoryName = "Mobile Projects Documents",
				NewActivityCategoryDisplayName = "Documents",
				NewActivityCategoryDescription = "Mobile Projects Documents",
				NewActivityCategoryRelativeOrdering = 3,
				ParentActivityCategoryName = "Mobile Projects",
				ApplicationActivityCategoryName = "Mobile Projects"
			};
		}

		/// <summary>
		/// ID 7500 + 190 = 7690, ordering 1 under the documents category. The bracketed token is
		/// used verbatim in the display names and the category description.
		/// </summary>
		private SecurableTask CreateMobileProjectsRFIsCategory()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MP",
				NewTaskID = (_nFirstMobileProjectTaskID + 190).ToString(),
				NewActivityName = "MP > RFIs",
				NewActivityDisplayName = "[603P]",
				NewActivityDescription = "MP > RFIs",
				NewActivityCategoryName = "Mobile Projects RFIs",
				NewActivityCategoryDisplayName = "[603P]",
				NewActivityCategoryDescription = "Mobile Projects [603P]",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Mobile Projects Documents",
				ApplicationActivityCategoryName = "Mobile Projects Documents"
			};
		}

		/// <summary>
		/// ID 7500 + 200 = 7700, ordering 1 under 'Mobile Projects RFIs'.
		/// </summary>
		private SecurableTask CreateMobileProjectsDeleteRFIsTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MP",
				NewTaskID = (_nFirstMobileProjectTaskID + 200).ToString(),
				NewActivityName = "MP > Delete RFI",
				NewActivityDisplayName = "Delete RFI",
				NewActivityDescription = "MP > Delete RFI",
				NewActivityCategoryName = "Delete RFI",
				NewActivityCategoryDisplayName = "Delete RFI",
				NewActivityCategoryDescription = "Mobile Projects Delete [603P]",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Mobile Projects RFIs",
				ApplicationActivityCategoryName = "Mobile Projects RFIs"
			};
		}

		/// <summary>
		/// ID 7500 + 210 = 7710, ordering 2 under documents. It is the parent of the 7720 and 7730
		/// tasks.
		/// </summary>
		private SecurableTask CreateMobileProjectsFieldReportsCategory()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MP",
				NewTaskID = (_nFirstMobileProjectTaskID + 210).ToString(),
				NewActivityName = "MP > Field Reports",
				NewActivityDisplayName = "Field Reports",
				NewActivityDescription = "MP > Field Reports",
				NewActivityCategoryName = "Mobile Projects Field Reports",
				NewActivityCategoryDisplayName = "Field Reports",
				NewActivityCategoryDescription = "Mobile Projects Field Reports",
				NewActivityCategoryRelativeOrdering = 2,
				ParentActivityCategoryName = "Mobile Projects Documents",
				ApplicationActivityCategoryName = "Mobile Projects Documents"
			};
		}

		/// <summary>
		/// ID 7500 + 220 = 7720, ordering 1 under 'Mobile Projects Field Reports'.
		/// </summary>
		private SecurableTask CreateMobileProjectsSendTimeToPayrollTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MP",
				NewTaskID = (_nFirstMobileProjectTaskID + 220).ToString(),
				NewActivityName = "MP > Send Time to Payroll",
				NewActivityDisplayName = "Send Time to Payroll",
				NewActivityDescription = "MP > Send Time to Payroll",
				NewActivityCategoryName = "Send Time to Payroll",
				NewActivityCategoryDisplayName = "Send Time to Payroll",
				NewActivityCategoryDescription = "Mobile Projects Field Reports Send Time to Payroll",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Mobile Projects Field Reports",
				ApplicationActivityCategoryName = "Mobile Projects Field Reports"
			};
		}

		/// <summary>
		/// ID 7500 + 230 = 7730, ordering 2 under the same field-reports parent.
		/// </summary>
		private SecurableTask CreateMobileProjectsFinalizeFieldReportsTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MP",
				NewTaskID = (_nFirstMobileProjectTaskID + 230).ToString(),
				NewActivityName = "MP > Finalize Field Reports",
				NewActivityDisplayName = "Finalize Field Reports",
				NewActivityDescription = "MP > Finalize Field Reports",
				NewActivityCategoryName = "Finalize Field Reports",
				NewActivityCategoryDisplayName = "Finalize Field Reports",
				NewActivityCategoryDescription = "Mobile Projects Finalize Field Reports",
				NewActivityCategoryRelativeOrdering = 2,
				ParentActivityCategoryName = "Mobile Projects Field Reports",
				ApplicationActivityCategoryName = "Mobile Projects Field Reports"
			};
		}

		/// <summary>
		/// ID 7500 + 240 = 7740, ordering 3 under 'Mobile Projects'. CreateSecurableTaskList queues
		/// it right before its three children, 7750 to 7770.
		/// </summary>
		private SecurableTask CreateMobileProjectsQuickAddsCategory()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MP",
				NewTaskID = (_nFirstMobileProjectTaskID + 240).ToString(),
				NewActivityName = "MP > Quick Adds",
				NewActivityDisplayName = "Quick Adds",
				NewActivityDescription = "MP > Quick Adds",
				NewActivityCategoryName = "Mobile Projects Quick Adds",
				NewActivityCategoryDisplayName = "Quick Adds",
				NewActivityCategoryDescription = "Mobile Projects Quick Adds",
				NewActivityCategoryRelativeOrdering = 3,
				ParentActivityCategoryName = "Mobile Projects",
				ApplicationActivityCategoryName = "Mobile Projects"
			};
		}

		/// <summary>
		/// ID 7500 + 250 = 7750, ordering 1 under 'Mobile Projects Quick Adds'. The display text
		/// shortens to 'Extras'.
		/// </summary>
		private SecurableTask CreateMobileProjectsQuickAddExtrasTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MP",
				NewTaskID = (_nFirstMobileProjectTaskID + 250).ToString(),
				NewActivityName = "MP > Quick Add Extras",
				NewActivityDisplayName = "Extras",
				NewActivityDescription = "MP > Quick Add Extras",
				NewActivityCategoryName = "Quick Add Extras",
				NewActivityCategoryDisplayName = "Extras",
				NewActivityCategoryDescription = "Quick Add Extras",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Mobile Projects Quick Adds",
				ApplicationActivityCategoryName = "Mobile Projects Quick Adds"
			};
		}

		/// <summary>
		/// ID 7500 + 260 = 7760, ordering 2 under quick adds.
		/// </summary>
		private SecurableTask CreateMobileProjectsQuickAddCostCodesTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MP",
				NewTaskID = (_nFirstMobileProjectTaskID + 260).ToString(),
				NewActivityName = "MP > Quick Add Cost Codes",
				NewActivityDisplayName = "Cost Codes",
				NewActivityDescription = "MP > Quick Add Cost Codes",
				NewActivityCategoryName = "Quick Add Cost Codes",
				NewActivityCategoryDisplayName = "Cost Codes",
				NewActivityCategoryDescription = "Quick Add Cost Codes",
				NewActivityCategoryRelativeOrdering = 2,
				ParentActivityCategoryName = "Mobile Projects Quick Adds",
				ApplicationActivityCategoryName = "Mobile Projects Quick Adds"
			};
		}

		/// <summary>
		/// ID 7500 + 270 = 7770, ordering 3, the last quick-add child queued by
		/// CreateSecurableTaskList.
		/// </summary>
		private SecurableTask CreateMobileProjectsQuickAddContractItemsTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MP",
				NewTaskID = (_nFirstMobileProjectTaskID + 270).ToString(),
				NewActivityName = "MP > Quick Add Contract Item",
				NewActivityDisplayName = "Contract Items",
				NewActivityDescription = "MP > Quick Add Contract Item",
				NewActivityCategoryName = "Quick Add Contract Item",
				NewActivityCategoryDisplayName = "Contract Items",
				NewActivityCategoryDescription = "Mobile Projects Quick Add Contract Item",
				NewActivityCategoryRelativeOrdering = 3,
				ParentActivityCategoryName = "Mobile Projects Quick Adds",
				ApplicationActivityCategoryName = "Mobile Projects Quick Adds"
			};
		}

		/// <summary>
		/// Insights root: the ID is the bare base 7600 and its ordering under 'Tasks' is 2000. The
		/// display name and category name read differently from the activity name's 'Insights'.
		/// </summary>
		private SecurableTask CreateInsightsCategory()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MI",
				NewTaskID = _nFirstInsightsTaskID.ToString(),
				NewActivityName = "MI > Insights",
				NewActivityDisplayName = "Mobile Intelligence",
				NewActivityDescription = "MI > Insights",
				NewActivityCategoryName = "Mobile Intelligence",
				NewActivityCategoryDisplayName = "Mobile Intelligence",
				NewActivityCategoryDescription = "Mobile Intelligence",
				NewActivityCategoryRelativeOrdering = 2000,
				ParentActivityCategoryName = "Tasks",
				ApplicationActivityCategoryName = "Tasks"
			};
		}

		/// <summary>
		/// ID 7600 + 10 = 7610, ordering 1 under the insights root's category 'Mobile
		/// Intelligence'.
		/// </summary>
		private SecurableTask CreateInsightsReportsCategory()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MI",
				NewTaskID = (_nFirstInsightsTaskID + 10).ToString(),
				NewActivityName = "MI > Reports",
				NewActivityDisplayName = "Reports",
				NewActivityDescription = "MI > Reports",
				NewActivityCategoryName = "Mobile Intelligence Reports",
				NewActivityCategoryDisplayName = "Reports",
				NewActivityCategoryDescription = "Reports",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Mobile Intelligence",
				ApplicationActivityCategoryName = "Mobile Intelligence"
			};
		}

		/// <summary>
		/// ID 7600 + 20 = 7620, ordering 1 under 'Mobile Intelligence Reports'.
		/// </summary>
		private SecurableTask CreateInsightsReportManagerTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MI",
				NewTaskID = (_nFirstInsightsTaskID + 20).ToString(),
				NewActivityName = "MI > Report Manager",
				NewActivityDisplayName = "Report Manager",
				NewActivityDescription = "MI > Report Manager",
				NewActivityCategoryName = "Report Manager",
				NewActivityCategoryDisplayName = "Report Manager",
				NewActivityCategoryDescription = "Report Manager",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Mobile Intelligence Reports",
				ApplicationActivityCategoryName = "Mobile Intelligence Reports"
			};
		}

		/// <summary>
		/// Address-book root: the ID is the bare base 7700 and its ordering under 'Tasks' is 3000.
		/// </summary>
		private SecurableTask CreateMobileAddressBookCategory()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MB",
				NewTaskID = _nFirstMobileAddressBookTaskID.ToString(),
				NewActivityName = "MB > Mobile Address Book",
				NewActivityDisplayName = "Mobile Address Book",
				NewActivityDescription = "MB > Mobile Address Book",
				NewActivityCategoryName = "Mobile Address Book",
				NewActivityCategoryDisplayName = "Mobile Address Book",
				NewActivityCategoryDescription = "Mobile Address Book",
				NewActivityCategoryRelativeOrdering = 3000,
				ParentActivityCategoryName = "Tasks",
				ApplicationActivityCategoryName = "Tasks"
			};
		}

		/// <summary>
		/// ID 7700 + 10 = 7710, ordering 1 under 'Mobile Address Book'.
		/// </summary>
		private SecurableTask CreateMobileAddressBookQuickAddContactTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "MB",
				NewTaskID = (_nFirstMobileAddressBookTaskID + 10).ToString(),
				NewActivityName = "MB > Quick Add Contact",
				NewActivityDisplayName = "Quick Add Contact",
				NewActivityDescription = "MB > Quick Add Contact",
				NewActivityCategoryName = "Quick Add Contact",
				NewActivityCategoryDisplayName = "Quick Add Contact",
				NewActivityCategoryDescription = "Mobile Address Book Quick Add Contact",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "Mobile Address Book",
				ApplicationActivityCategoryName = "Mobile Address Book"
			};
		}

        /// <summary>
        /// ID 7700 + 20 = 7720, ordering 2 under the same address-book parent.
        /// </summary>
        private SecurableTask CreateMobileAddressBookSetUpContact()
        {
            return new SecurableTask
            {
                UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
                ApplicationAbbreviation = "MB",
                NewTaskID = (_nFirstMobileAddressBookTaskID + 20).ToString(),
                NewActivityName = "MB > Set Up Contact",
                NewActivityDisplayName = "Set Up Contact",
                NewActivityDescription = "MB > Set Up Contact",
                NewActivityCategoryName = "Set Up Contact",
                NewActivityCategoryDisplayName = "Set Up Contact",
                NewActivityCategoryDescription = "Mobile Address Book Set Up Contact",
                NewActivityCategoryRelativeOrdering = 2,
                ParentActivityCategoryName = "Mobile Address Book",
                ApplicationActivityCategoryName = "Mobile Address Book"
            };
        }

		/// <summary>
		/// SQL access root, built as CreateNewCategory. The ID is the bare base 7800 and its
		/// ordering under 'Tasks' is 4000.
		/// </summary>
		private SecurableTask CreateSQLDataAccessCategory()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewCategory,
				ApplicationAbbreviation = "SQ",
				NewTaskID = _nFirstSQLDataAccessTaskID.ToString(),
				NewActivityName = "SQ > SQL Data Access",
				NewActivityDisplayName = "SQL Data Access",
				NewActivityDescription = "SQ > SQL Data Access",
				NewActivityCategoryName = "SQL Data Access",
				NewActivityCategoryDisplayName = "SQL Data Access",
				NewActivityCategoryDescription = "SQL Data Access",
				NewActivityCategoryRelativeOrdering = 4000,
				ParentActivityCategoryName = "Tasks",
				ApplicationActivityCategoryName = "Tasks"
			};
		}

		/// <summary>
		/// ID 7800 + 10 = 7810, a CreateNewCategory entry at ordering 1. Its category name 'Read
		/// Access' is the parent that every generated per-table task names.
		/// </summary>
		private SecurableTask CreateSQLDataAccessReadAccessCategory()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewCategory,
				ApplicationAbbreviation = "SQ",
				NewTaskID = (_nFirstSQLDataAccessTaskID + 10).ToString(),
				NewActivityName = "SQ > Read Access",
				NewActivityDisplayName = "Read Access",
				NewActivityDescription = "SQ > Read Access",
				NewActivityCategoryName = "Read Access",
				NewActivityCategoryDisplayName = "Read Access",
				NewActivityCategoryDescription = "Read Access",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "SQL Data Access",
				ApplicationActivityCategoryName = "SQL Data Access"
			};
		}

		/// <summary>
		/// A lazy iterator: each enumeration reruns the body and produces new tuples in source
		/// order. Item1 is the display text used for the category name, display name and
		/// description. Item2 is the handle appended to the activity name. Moving a line changes
		/// that entry's generated ID and ordering.
		/// </summary>
		private IEnumerable<Tuple<string, string>> SQLDataAccessReadAccessSubTasks
		{
			get
			{
				// Traced through the generator, this first pair yields activity name 'SQ > Read
				// ABM', display text 'AB Master tables', ID "21" and ordering 1.
				yield return new Tuple<string, string>("AB Master tables", "ABM");
				yield return new Tuple<string, string>("AP Invoice tables", "API");
				yield return new Tuple<string, string>("AP Lien-Waiver tables", "APL");
				yield return new Tuple<string, string>("AP Master tables", "APM");
				yield return new Tuple<string, string>("AP Reprint tables", "APP");
				yield return new Tuple<string, string>("AP Standard tables", "APS");
				yield return new Tuple<string, string>("AP Transaction tables", "APT");
				yield return new Tuple<string, string>("AP Issue tables", "APZ");
				yield return new Tuple<string, string>("AR Activity tables", "ARA");
				yield return new Tuple<string, string>("AR Master tables", "ARM");
				yield return new Tuple<string, string>("AR Standard tables", "ARS");
				yield return new Tuple<string, string>("AR Transaction tables", "ART");
				yield return new Tuple<string, string>("AR Issue tables", "ARZ");
				yield return new Tuple<string, string>("BL Invoice tables", "BLI");
				yield return new Tuple<string, string>("BL Master tables", "BLM");
				yield return new Tuple<string, string>("BL Standard tables", "BLS");
				yield return new Tuple<string, string>("BL Transaction tables", "BLT");
				yield return new Tuple<string, string>("BL WIP tables", "BLW");
				yield return new Tuple<string, string>("BL Issue tables", "BLZ");
				yield return new Tuple<string, string>("CM Master tables", "CMM");
				yield return new Tuple<string, string>("CM Transaction tables", "CMT");
				yield return new Tuple<string, string>("CM Issue tables", "CMZ");
				yield return new Tuple<string, string>("CN Derived tables", "CNA");
				yield return new Tuple<string, string>("CN Contract tables", "CNC");
				yield return new Tuple<string, string>("CN Settings tables", "CNS");
				yield return new Tuple<string, string>("CN Transaction tables", "CNT");
				yield return new Tuple<string, string>("CN Issue tables", "CNZ");
				yield return new Tuple<string, string>("EQ History tables", "EQH");
				yield return new Tuple<string, string>("EQ Master tables", "EQM");
				yield return new Tuple<string, string>("EQ Standard tables", "EQS");
				yield return new Tuple<string, string>("EQ Transaction tables", "EQT");
				yield return new Tuple<string, string>("EQ Issue tables", "EQZ");
				yield return new Tuple<string, string>("GL Allocate tables", "GLA");
				yield return new Tuple<string, string>("GL Master tables", "GLM");
				yield return new Tuple<string, string>("GL Recur tables", "GLR");
				yield return new Tuple<string, string>("GL Transaction tables", "GLT");
				yield return new Tuple<string, string>("GL Auto tables", "GLV");
				yield return new Tuple<string, string>("GL Issue tables", "GLZ");
                yield return new Tuple<string, string>("IA Issue tables", "IAI");
                yield return new Tuple<string, string>("JC Master tables", "JCM");
				yield return new Tuple<string, string>("JC Transaction tables", "JCT");
				yield return new Tuple<string, string>("JC Table tables", "JCX");
				yield return new Tuple<string, string>("JC Issue tables", "JCZ");
				yield return new Tuple<string, string>("PJ Correspondence tables", "PJC");
				yield return new Tuple<string, string>("PJ Document tables", "PJD");
				yield return new Tuple<string, string>("PJ Field Reports tables", "PJF");
				yield return new Tuple<string, string>("PJ Log tables", "PJL");
				yield return new Tuple<string, string>("PJ Master tables", "PJM");
				yield return new Tuple<string, string>("PJ View tables", "PJV");
				yield return new Tuple<string, string>("PM Accumulator tables", "PMA");
				yield return new Tuple<string, string>("PM Lease tables", "PML");
				yield return new Tuple<string, string>("PM Tenant tables", "PMN");
				yield return new Tuple<string, string>("PM Property tables", "PMP");
				yield return new Tuple<string, string>("PM Retail tables", "PMR");
				yield return new Tuple<string, string>("PM System tables", "PMS");
				yield return new Tuple<string, string>("PM Transaction tables", "PMT");
				yield return new Tuple<string, string>("PM Recovery tables", "PMV");
				yield return new Tuple<string, string>("PM Issue tables", "PMZ");
				yield return new Tuple<string, string>("POIV tables", "POIV");
				yield return new Tuple<string, string>("PR Master tables", "PRM");
				yield return new Tuple<string, string>("PR System tables", "PRS");
				yield return new Tuple<string, string>("PR Transaction tables", "PRT");
				yield return new Tuple<string, string>("PR Tax tables", "PRX");
				yield return new Tuple<string, string>("PR Issue tables", "PRZ");
				yield return new Tuple<string, string>("QL Log tables", "QLM");
				yield return new Tuple<string, string>("QX Security tables", "QXM");
				yield return new Tuple<string, string>("QY Security tables", "QYM");
				yield return new Tuple<string, string>("RT Master tables", "RTM");
				yield return new Tuple<string, string>("RT Transaction tables", "RTT");
				yield return new Tuple<string, string>("SB Master tables", "SBM");
				yield return new Tuple<string, string>("SD Master tables", "SDM");
				yield return new Tuple<string, string>("SM tables", "SM");
				yield return new Tuple<string, string>("TX Master tables", "TXM");
			}
		}

		/// <summary>
		/// Adds one create-activity task per pair straight into the supplied list and returns
		/// nothing. The list must be non-null, or the first AddTask throws. Since every task reuses
		/// the display text as its category name, the pairs' Item1 values are also the category
		/// names placed under 'Read Access'.
		/// </summary>
		private void CreateAndAddSQLDataAccessReadAccessSubTasks(SecurableTaskList listTasks)
		{
			// Fixed offset added to the running ordering to form each ID: the first pair gets 20 +
			// 1 = 21, the second 22, and so on. It does not use the SQL base field.
			int i = 20;
			// Running ordering, starting at 1. It is a short, and in the initializer it is read
			// for the ID before the postfix increment in the ordering assignment advances it.
			short nOrdering = 1;

			// Iterates the pairs in yield order, so the generated IDs and orderings follow the
			// source order of SQLDataAccessReadAccessSubTasks.
			foreach(Tuple<string,string> tupleInfo in SQLDataAccessReadAccessSubTasks)
			{
				string strDisplayname = tupleInfo.Item1;
				string strTableHandle = tupleInfo.Item2;

				// Object initializers assign in written order. NewTaskID reads nOrdering before
				// NewActivityCategoryRelativeOrdering's nOrdering++ increments it, so each task's
				// ID and ordering share one value (21 with 1, 22 with 2). Putting the increment
				// first would shift every ID up by one relative to its ordering.
				listTasks.AddTask(new SecurableTask
				{
					UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
					ApplicationAbbreviation = "SQ",
					NewTaskID = (i + nOrdering).ToString(),
					NewActivityName = "SQ > Read " + strTableHandle,
					NewActivityDisplayName = strDisplayname,
					NewActivityDescription = "SQ > Read " + strTableHandle,
					NewActivityCategoryName = strDisplayname,
					NewActivityCategoryDisplayName = strDisplayname,
					NewActivityCategoryDescription = strDisplayname,
					NewActivityCategoryRelativeOrdering = nOrdering++,
					ParentActivityCategoryName = "Read Access",
					ApplicationActivityCategoryName = "Read Access"
				});
			}
		}

		/// <summary>
		/// APIs root, built as CreateNewCategory. The ID is the bare base 7900 and its ordering
		/// under 'Tasks' is 5000.
		/// </summary>
		private SecurableTask CreateAPIsCategory()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewCategory,
				ApplicationAbbreviation = "AI",
				NewTaskID = _nFirstAPIsTaskID.ToString(),
				NewActivityName = "AI > APIs",
				NewActivityDisplayName = "APIs",
				NewActivityDescription = "AI > APIs",
				NewActivityCategoryName = "APIs",
				NewActivityCategoryDisplayName = "APIs",
				NewActivityCategoryDescription = "APIs",
				NewActivityCategoryRelativeOrdering = 5000,
				ParentActivityCategoryName = "Tasks",
				ApplicationActivityCategoryName = "Tasks"
			};
		}

		/// <summary>
		/// ID 7900 + 10 = 7910, a CreateNewCategory entry at ordering 1 under 'APIs'. Its category
		/// name 'APIs Payroll' is the parent of the 7920 and 7930 tasks.
		/// </summary>
		private SecurableTask CreateAPIsPayrollCategory()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewCategory,
				ApplicationAbbreviation = "AI",
				NewTaskID = (_nFirstAPIsTaskID + 10).ToString(),
				NewActivityName = "AI > Payroll",
				NewActivityDisplayName = "Payroll",
				NewActivityDescription = "AI > Payroll",
				NewActivityCategoryName = "APIs Payroll",
				NewActivityCategoryDisplayName = "Payroll",
				NewActivityCategoryDescription = "APIs Payroll",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "APIs",
				ApplicationActivityCategoryName = "APIs"
			};
		}

		/// <summary>
		/// ID 7900 + 20 = 7920, a create-activity task at ordering 1 under 'APIs Payroll'.
		/// </summary>
		private SecurableTask CreateAPIsPayrollEnterTimeTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AI",
				NewTaskID = (_nFirstAPIsTaskID + 20).ToString(),
				NewActivityName = "AI > Enter Time",
				NewActivityDisplayName = "Enter Time",
				NewActivityDescription = "AI > Enter Time",
				NewActivityCategoryName = "APIs Payroll Enter Time",
				NewActivityCategoryDisplayName = "Enter Time",
				NewActivityCategoryDescription = "APIs Payroll Enter Time",
				NewActivityCategoryRelativeOrdering = 1,
				ParentActivityCategoryName = "APIs Payroll",
				ApplicationActivityCategoryName = "APIs Payroll"
			};
		}

		/// <summary>
		/// ID 7900 + 30 = 7930, ordering 2 under the same API payroll parent.
		/// </summary>
		private SecurableTask CreateAPIsPayrollAddCostCodeTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "AI",
				NewTaskID = (_nFirstAPIsTaskID + 30).ToString(),
				NewActivityName = "AI > Add Cost Code",
				NewActivityDisplayName = "Add Cost Code",
				NewActivityDescription = "AI > Add Cost Code",
				NewActivityCategoryName = "APIs Payroll Add Cost Code",
				NewActivityCategoryDisplayName = "Add Cost Code",
				NewActivityCategoryDescription = "APIs Payroll Add Cost Code",
				NewActivityCategoryRelativeOrdering = 2,
				ParentActivityCategoryName = "APIs Payroll",
				ApplicationActivityCategoryName = "APIs Payroll"
			};
		}

		/// <summary>
		/// ID 4170 under 'Payroll Tasks' at ordering 10. It is the first of the three payroll tasks
		/// CreateSecurableTaskList always appends.
		/// </summary>
		private SecurableTask CreatePRGenerateSingleTouchPayrollTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PR",
				NewTaskID = "4170",
				NewActivityName = "PR > Generate Single Touch Payroll",
				NewActivityDisplayName = "Generate Single Touch Payroll",
				NewActivityDescription = "PR > Generate Single Touch Payroll",
				ApplicationActivityCategoryName = "Payroll Application",
				NewActivityCategoryName = "Payroll Generate Single Touch Payroll",
				NewActivityCategoryDisplayName = "Generate Single Touch Payroll",
				NewActivityCategoryDescription = "Payroll Generate Single Touch Payroll",
				NewActivityCategoryRelativeOrdering = 10,
				ParentActivityCategoryName = "Payroll Tasks"
			};
		}

		/// <summary>
		/// ID 7021 under 'Payroll Modify' at ordering 4. The path-style name includes the 'Modify'
		/// step.
		/// </summary>
		private SecurableTask CreatePRSingleTouchPayrollSettingsTask()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PR",
				NewTaskID = "7021",
				NewActivityName = "PR > Modify > Single Touch Payroll Settings",
				NewActivityDisplayName = "Single Touch Payroll Settings",
				NewActivityDescription = "PR > Modify > Single Touch Payroll Settings",
				ApplicationActivityCategoryName = "Payroll Application",
				NewActivityCategoryName = "Payroll Single Touch Payroll Settings",
				NewActivityCategoryDisplayName = "Single Touch Payroll Settings",
				NewActivityCategoryDescription = "Payroll Single Touch Payroll Settings",
				NewActivityCategoryRelativeOrdering = 4,
				ParentActivityCategoryName = "Payroll Modify"
			};
		}

		/// <summary>
		/// ID 4180 under 'Payroll Setup' at ordering 9. It is the last task CreateSecurableTaskList
		/// appends before returning.
		/// </summary>
		private SecurableTask CreatePRSetupSingleTouchPayrollCompanies()
		{
			return new SecurableTask
			{
				UpgradeTaskId = SecurableTask.UpgradeTaskIdentifier.CreateNewActivity,
				ApplicationAbbreviation = "PR",
				NewTaskID = "4180",
				NewActivityName = "PR > Single Touch Payroll Companies",
				NewActivityDisplayName = "Single Touch Payroll Companies",
				NewActivityDescription = "PR > Single Touch Payroll Companies",
				ApplicationActivityCategoryName = "Payroll Application",
				NewActivityCategoryName = "Payroll Single Touch Payroll Companies",
				NewActivityCategoryDisplayName = "Single Touch Payroll Companies",
				NewActivityCategoryDescription = "Payroll Single Touch Payroll Companies",
				NewActivityCategoryRelativeOrdering = 9,
				ParentActivityCategoryName = "Payroll Setup"
			};
		}

		#endregion
	}
}
