/*
 * Brings the security tables reached through an ODBC connection in line with the in-memory
 * category, task and link definition lists, then secures each task through the business services.
 * SecureTasks first scans the category table, inserts categories that are missing once their
 * parent names resolve, and repoints categories whose stored parent row is gone. It then does the
 * same for tasks, adds missing task-to-category links and deletes links whose task or category row
 * no longer exists. Two dictionaries filled during these scans map database IDs to names, and
 * later steps use them to turn definition names into IDs, so categories must be handled before
 * tasks and both before links and admin grants. Afterwards it grants the "Application
 * Administrator" role any missing tasks and categories, deletes role rows that point at missing
 * roles, users, categories or tasks, and reports progress in fixed increments throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Text;
using Sage.Business.AOF;
using Sage.Business.Security;
using Sage.Logging;
using System.Data.Odbc;

namespace Sage.MINOVIO.Security.Upgrade
{
    public sealed partial class SecurableTaskList
    {
        /// <summary>
        /// List of all permission categories required for the application
        /// Note: Must be in top down order (such as if C is a child of B is a child of A then the order must be A B C)
        /// </summary>
        List<SecurableCategoryDefinition> AllSecurityCategories;

        /// <summary>
        /// List of all links between the permission categories and permission tasks (links are added to the database after categories and tasks)
        /// </summary>
        List<TaskToCategory> AllTasksToCategories;

        /// <summary>
        /// List of all permission tasks (groups of permissions) required for the application
        /// </summary>
        List<SecurableTaskDefinition> AllSecurityTasks;

        /// <summary>
        /// Upgrade misconfigured security tasks and security categories
        /// </summary>
        public void SecureTasks()
        {
            // Variables
            Dictionary<string, string> categoryNames = new Dictionary<string, string>();
            // Both maps go from a database row ID to its name. They hold only rows whose names
            // matched a definition or that this method inserted. Later link and admin steps search
            // them by name, ignoring case, to recover IDs, so a row left out here cannot be linked
            // or granted through them.
            Dictionary<string, string> taskNames = new Dictionary<string, string>();

            // Progress is reported in small fixed steps at each stage. The branches around the
            // admin grants are balanced so the total is the same whether or not the admin role is
            // found.
            FireProgressUpdateEvent(2);

            // Query the database for the security category names
            using (OdbcConnection conn = new OdbcConnection("Driver={Timberline Data};FullAccess=1;CODEPAGE=1252;DictionaryMode=0;StandardMode=1;MaxColSupport=1536;"))
            {
                FireProgressUpdateEvent(1);
                // Every query and change below runs on this one connection and no transaction is
                // opened here, so each statement is issued on its own and earlier changes are not
                // rolled back if a later one fails.
                conn.Open();

                FireProgressUpdateEvent(1);
                List<SecurableCategoryDefinition> categoriesToCreate = new List<SecurableCategoryDefinition>();
                // This is a working copy. Each definition is removed once a database row with the
                // same name is seen, so what remains are the categories to insert. Copying leaves
                // AllSecurityCategories whole for the admin-grant step further down.
                categoriesToCreate.AddRange(AllSecurityCategories);

                // Each entry pairs a category row ID (Item1) with the parent name its definition
                // expects (Item2). They are repointed only after missing categories are inserted,
                // so a parent created in that step can be found by name.
                List<Tuple<string, string>> disconnectedCategories = new List<Tuple<string, string>>();

                using (OdbcCommand command = conn.CreateCommand())
                {
                    // Columns are read by position: 0 is the name, 1 the stored parent ID and 2
                    // the row's own ID.
                    command.CommandText = "SELECT SecurityActCategoryName, ParentSecurityActCatId, SecurityActCategoryId from QXM_MASTER__SECURITYACTIVITYCATEGORY ORDER BY SecurityActCategoryName";
                    using (OdbcDataReader reader = command.ExecuteReader())
                    {
                        FireProgressUpdateEvent(1);

                        // Caches parent IDs already confirmed to exist, so each existing parent is
                        // queried only once. A parent ID that turned out to be missing is never
                        // cached and is queried again for every child that names it.
                        List<string> categoriesKnownAsParents = new List<string>();

                        while (reader.Read())
                        {
                            string categoryName = reader.GetString(0);

                            // The match ignores case and takes the first remaining definition. A
                            // row whose name matches no remaining definition, such as a second row
                            // with a name already matched, is skipped and gets no entry in
                            // categoryNames.
                            int nameIndex = categoriesToCreate.FindIndex(x => string.Compare(x.categoryName, categoryName, CultureInfo.InvariantCulture, CompareOptions.OrdinalIgnoreCase) == 0);
                            if (nameIndex >= 0)
                            {
                                // It exists already, check to see if it is a top level category (according to the DB)
                                if (!string.IsNullOrEmpty(reader.GetString(1)))
                                {
                                    // It is not a top level category

                                    if (!categoriesKnownAsParents.Exists(x => x == reader.GetString(1)))
                                    {
                                        // Check if the parent even exists
                                        using (OdbcCommand command2 = conn.CreateCommand())
                                        {
                                            // Looks the stored parent ID up in the same table. An
                                            // empty result means this row points at a parent row
                                            // that does not exist.
                                            command2.CommandText = "SELECT SecurityActCategoryName from QXM_MASTER__SECURITYACTIVITYCATEGORY where SecurityActCategoryId='" + reader.GetString(1) + "'";
                                            using (OdbcDataReader reader2 = command2.ExecuteReader())
                                            {
                                                // The child row is kept but queued with the parent
                                                // name from its definition, not from the database,
                                                // so it can be relinked by name after the inserts
                                                // below.
                                                if (!reader2.HasRows)
                                                {
                                                    // No parent category exists for this task?!
                                                    // Mark List.ParentId as the 3rd item. Since we can't know it yet.
                                                    disconnectedCategories.Add(Tuple.Create<string, string>(reader.GetString(2), categoriesToCreate[nameIndex].parentCategory));
                                                }
                                                else
                                                {
                                                    // Cached only on success, which is what lets later
                                                    // children of the same parent skip the lookup.
                                                    categoriesKnownAsParents.Add(reader.GetString(1));
                                                }
                                            }
                                        }
                                    }
                                }

                                // Remove the name after its scanned
                                categoriesToCreate.RemoveAt(nameIndex);

                                // Remember this category by its reference id
                                categoryNames[reader.GetString(2)] = reader.GetString(0);
                            }
                        }
                    }
                }

                // categoriesToCreate now holds only definitions with no matching row, still in
                // their top-down order.
                FireProgressUpdateEvent(2);

                // If any new categories exist... add them.
                if (categoriesToCreate.Count > 0)
                {
                    Log.CreateEntry("Fixing " + categoriesToCreate.Count + " missing security categories.", LogType.FileOnly, LogSeverity.Informational);
                }

                // The limit counts failed attempts allowed since the last success. Trace with C
                // (parent missing), B (child of A) and A (parent exists), limit 3: C fails, limit
                // 2; B fails, limit 1; A succeeds, limit 3; C fails, 2; B succeeds, limit 2; C
                // fails twice, limit 0, and the loop ends with C never inserted.
                int upperLoopLimit = categoriesToCreate.Count; // this should be more than enough to handle the loop since it will be over by now.
                // Stops when every category is inserted or when a whole round of retries adds
                // nothing. Categories still unresolved are dropped without a log entry.
                while (categoriesToCreate.Count > 0 && upperLoopLimit > 0)
                {
                    using (OdbcCommand command = conn.CreateCommand())
                    {
                        // The parent is looked up by name on every pass, so a parent inserted on
                        // an earlier pass is found. A null parent name is searched as an empty
                        // string. Names pass through SQLEscape before they are placed in the
                        // statement.
                        command.CommandText = "SELECT SecurityActCategoryId from QXM_MASTER__SECURITYACTIVITYCATEGORY WHERE SecurityActCategoryName='" + SQLEscape(categoriesToCreate[0].parentCategory ?? string.Empty) + "'";
                        using (OdbcDataReader reader = command.ExecuteReader())
                        {
                            // If several rows share the parent name, only the first one read is
                            // used as the parent.
                            if (reader.HasRows && reader.Read())
                            {
                                string id = reader.GetString(0);
                                // The new row's ID is a fresh GUID string, generated before the
                                // insert and reused below as the dictionary key.
                                string categoryID = Guid.NewGuid().ToString();

                                using (OdbcCommand command2 = conn.CreateCommand())
                                {
                                    // Only the exact string "Y" maps to 1. Any other value,
                                    // including null or lower-case "y", stores 0.
                                    string tracked = (categoriesToCreate[0].tracked == "Y" ? "1" : "0");

                                    // The new row always gets Displayed '1' and the parent ID
                                    // found above. LeftNum and RightNum come from the definition
                                    // as they are, and numbers are written as quoted strings.
                                    command2.CommandText = "INSERT INTO QXM_MASTER__SECURITYACTIVITYCATEGORY (SecurityActCategoryId, SecurityActCategoryName, Display_Name, Task, RelativeOrdering, ParentSecurityActCatId, LeftNum, RightNum, Displayed, Tracked) VALUES ('" + categoryID + "', '" + SQLEscape(categoriesToCreate[0].categoryName) + "', '" + SQLEscape(categoriesToCreate[0].displayName) + "', '" + SQLEscape(categoriesToCreate[0].taskName) + "', '" + categoriesToCreate[0].relativeOrder + "', '" + id + "', '" + categoriesToCreate[0].leftNum + "', '" + categoriesToCreate[0].rightNum + "', '1', '" + tracked + "')";
                                    // Any count other than exactly one affected row is logged with
                                    // the full statement and the loop goes on. The ID is still
                                    // recorded in categoryNames on the next line.
                                    if (command2.ExecuteNonQuery() != 1)
                                        Log.CreateEntry("Command failed: " + command2.CommandText, LogType.FileOnly, LogSeverity.Error);
                                    // Recording the new ID lets later passes, the link step and
                                    // the admin grants resolve this category by name without
                                    // another query.
                                    categoryNames[categoryID] = categoriesToCreate[0].categoryName;
                                }

                                // The count read here still includes the item about to be removed,
                                // so every remaining item gets a fresh round of attempts after
                                // each success.
                                upperLoopLimit = categoriesToCreate.Count;
                            }
                            else
                            {
                                // We missed this category (no parent found for it).  Put it at the end of the list for now.
                                categoriesToCreate.Add(categoriesToCreate[0]);

                                // Decrement the uppper loop limit by one... if the limit gets to zero we are probably in a situation where there
                                // are categories requiring a non-existant parent.   However, in that case we've done as much as we can up to this point.
                                upperLoopLimit--;
                            }
                            // Runs on both branches. It drops the item just inserted, or the front
                            // copy of an item that was re-appended at the end.
                            categoriesToCreate.RemoveAt(0);
                        }
                    }
                }

                // Take care of the disconnected list now. (This resolves issues where the parent doesn't exist yet -- this way it can link up)
                FireProgressUpdateEvent(1);
                if (disconnectedCategories.Count > 0)
                {
                    Log.CreateEntry("Fixing " + disconnectedCategories.Count + " disconnected categories.", LogType.FileOnly, LogSeverity.Informational);
                }
                // Runs after the insert loop so parents created there can be found by name.
                foreach (Tuple<string, string> disconnector in disconnectedCategories)
                {
                    using (OdbcCommand command = conn.CreateCommand())
                    {
                        // A definition with no parent name searches for an empty name. If no row
                        // matches, the category keeps pointing at its missing parent and nothing
                        // is logged.
                        command.CommandText = "SELECT SecurityActCategoryId from QXM_MASTER__SECURITYACTIVITYCATEGORY WHERE SecurityActCategoryName='" + SQLEscape(disconnector.Item2 ?? string.Empty) + "'";
                        using (OdbcDataReader reader = command.ExecuteReader())
                        {
                            if (reader.HasRows && reader.Read())
                            {
                                string id = reader.GetString(0);

                                using (OdbcCommand command2 = conn.CreateCommand())
                                {
                                    // Only the parent column changes. The row ID stays the same,
                                    // so existing links and role grants that use it stay valid.
                                    command2.CommandText = "UPDATE QXM_MASTER__SECURITYACTIVITYCATEGORY SET ParentSecurityActCatId='" + id + "' WHERE SecurityActCategoryId='" + disconnector.Item1 + "'";
                                    if (command2.ExecuteNonQuery() != 1)
                                        Log.CreateEntry("Command failed: " + command2.CommandText, LogType.FileOnly, LogSeverity.Error);
                                }
                            }
                        }
                    }
                }

                FireProgressUpdateEvent(1);
                List<SecurableTaskDefinition> tasksToCreate = new List<SecurableTaskDefinition>();
                // Same working-copy scheme as for categories: definitions matched to a row are
                // removed and the rest are inserted.
                tasksToCreate.AddRange(AllSecurityTasks);

                using (OdbcCommand command = conn.CreateCommand())
                {
                    // Columns are read by position: 0 is the task name and 1 its row ID.
                    command.CommandText = "SELECT SecurityActivityName, SecurityActivityId from QXM_MASTER__SECURITYACTIVITY ORDER BY SecurityActivityName";
                    using (OdbcDataReader reader = command.ExecuteReader())
                    {
                        FireProgressUpdateEvent(1);
                        while (reader.Read())
                        {
                            string taskName = reader.GetString(0);

                            // Matching ignores case and removes only the first remaining
                            // definition with that name. A row that matches nothing is not
                            // recorded in taskNames.
                            int nameIndex = tasksToCreate.FindIndex(x => string.Compare(x.taskName, taskName, CultureInfo.InvariantCulture, CompareOptions.OrdinalIgnoreCase) == 0);
                            if (nameIndex >= 0)
                            {
                                // It exists... no need to continue checking the name of this one.
                                tasksToCreate.RemoveAt(nameIndex);

                                // Remember this task by its reference id
                                taskNames[reader.GetString(1)] = taskName;
                            }
                        }
                    }
                }

                FireProgressUpdateEvent(1);
                if (tasksToCreate.Count > 0)
                {
                    Log.CreateEntry("Fixing " + tasksToCreate.Count + " missing security tasks.", LogType.FileOnly, LogSeverity.Informational);
                }
                // Tasks have no parent to resolve, so each remaining definition is inserted in one
                // pass under a new GUID.
                foreach (SecurableTaskDefinition taskProof in tasksToCreate)
                {
                    using (OdbcCommand command = conn.CreateCommand())
                    {
                        string id = Guid.NewGuid().ToString();
                        // As with categories, only the exact string "Y" becomes 1. Any other value
                        // stores 0.
                        string taskIsUnavailable = taskProof.taskIsUnavailable == "Y" ? "1" : "0";

                        command.CommandText = "INSERT into QXM_MASTER__SECURITYACTIVITY (SecurityActivityId, SecurityActivityName, Task, Description, Task_is_Unavailable, LimitationValue1Desc, LimitationValue2Desc, LimitationValue1Default, LimitationValue2Default, AlternateActivityId) VALUES ('" + id + "', '" + SQLEscape(taskProof.taskName) + "', '" + SQLEscape(taskProof.task) + "', '" + SQLEscape(taskProof.taskDescription) + "', '" + taskIsUnavailable + "', '" + SQLEscape(taskProof.limitation1Desc) + "', '" + SQLEscape(taskProof.limitation2Desc) + "', '" + SQLEscape(taskProof.limitation1Default) + "', '" + SQLEscape(taskProof.limitation2Default) + "', '" + taskProof.alternateID + "')";
                        if (command.ExecuteNonQuery() != 1)
                            Log.CreateEntry("Command failed: " + command.CommandText, LogType.FileOnly, LogSeverity.Error);
                        // Recorded even when the insert reported a failure, so the link and admin
                        // steps may still use this ID.
                        taskNames[id] = taskProof.taskName;
                    }
                }

                FireProgressUpdateEvent(1);
                Log.CreateEntry("Performing in-depth security fixes.", LogType.FileOnly, LogSeverity.Informational);

                // This is the same list object as AllTasksToCategories, not a copy, so the
                // removals below also shrink that field for the rest of the object's life.
                List<TaskToCategory> relationsToCreate = AllTasksToCategories;
                using (OdbcCommand command = conn.CreateCommand())
                {
                    // Existing links are read first and ticked off against the definitions.
                    // Whatever remains afterwards is the set of links to insert.
                    command.CommandText = "SELECT SecurityActivityId, SecurityActCategoryId from QXM_MASTER__ACTIVITYTOCATEGORY ORDER BY SecurityActivityId";
                    using (OdbcDataReader reader = command.ExecuteReader())
                    {
                        FireProgressUpdateEvent(1);
                        while (reader.Read())
                        {
                            string taskID = reader.GetString(0);
                            string catID = reader.GetString(1);

                            // A link is ticked off only if both IDs were mapped in this run. Links
                            // to unmatched or duplicate rows leave their definition in the list.
                            if (taskNames.ContainsKey(taskID) && categoryNames.ContainsKey(catID))
                            {
                                // The task and the category name must both match, ignoring case.
                                // Only the first matching definition is removed for each row.
                                int relationIndex = relationsToCreate.FindIndex(x => string.Compare(x.task, taskNames[taskID], CultureInfo.InvariantCulture, CompareOptions.OrdinalIgnoreCase) == 0 && string.Compare(x.category, categoryNames[catID], CultureInfo.InvariantCulture, CompareOptions.OrdinalIgnoreCase) == 0);
                                if (relationIndex >= 0)
                                {
                                    // Remove the relation from the list
                                    relationsToCreate.RemoveAt(relationIndex);
                                }
                            }
                        }
                    }
                }

                List<Tuple<string, string>> relationsToDelete = new List<Tuple<string, string>>();
                using (OdbcCommand command = conn.CreateCommand())
                {
                    // Selects links whose task ID or category ID has no row in its own table.
                    // These cannot be resolved to names and are deleted.
                    command.CommandText = "SELECT SecurityActivityId, SecurityActCategoryId from QXM_MASTER__ACTIVITYTOCATEGORY WHERE SecurityActivityId NOT IN (SELECT SecurityActivityId from QXM_MASTER__SECURITYACTIVITY) OR SecurityActCategoryId NOT IN (SELECT SecurityActCategoryId from QXM_MASTER__SECURITYACTIVITYCATEGORY)";
                    using (OdbcDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string taskID = reader.GetString(0);
                            string catID = reader.GetString(1);
                            relationsToDelete.Add(Tuple.Create<string, string>(taskID, catID));
                        }
                    }
                }

                FireProgressUpdateEvent(2);
                if (relationsToDelete.Count > 0)
                {
                    Log.CreateEntry("Fixing " + relationsToDelete.Count + " incorrectly categorized security tasks.", LogType.FileOnly, LogSeverity.Informational);
                }
                if (relationsToDelete.Count > 0)
                {
                    using (OdbcCommand command = conn.CreateCommand())
                    {
                        foreach (Tuple<string, string> KV in relationsToDelete)
                        {
                            // One command object is reused for every delete by replacing its text.
                            // Both IDs are in the WHERE clause, so only that pair is removed.
                            command.CommandText = "DELETE FROM QXM_MASTER__ACTIVITYTOCATEGORY WHERE SecurityActivityId='" + KV.Item1 + "' AND SecurityActCategoryId='" + KV.Item2 + "'";
                            // If the same pair is stored twice, the first delete removes both and
                            // reports 2, and the second reports 0. Each of these is logged as a
                            // failed command.
                            if (command.ExecuteNonQuery() != 1)
                                Log.CreateEntry("Command failed: " + command.CommandText, LogType.FileOnly, LogSeverity.Error);
                        }
                    }
                }

                FireProgressUpdateEvent(1);
                if (relationsToCreate.Count > 0)
                {
                    Log.CreateEntry("Fixing " + relationsToCreate.Count + " non-categorized security tasks.", LogType.FileOnly, LogSeverity.Informational);
                }
                foreach (TaskToCategory relation in relationsToCreate)
                {
                    // FirstOrDefault on a dictionary returns a default pair with a null Key when
                    // nothing matches. The IsNullOrEmpty check below relies on that.
                    KeyValuePair<string, string> taskIdAndName = taskNames.FirstOrDefault(x => string.Compare(x.Value, relation.task, CultureInfo.InvariantCulture, CompareOptions.OrdinalIgnoreCase) == 0);
                    KeyValuePair<string, string> categoryIdAndName = categoryNames.FirstOrDefault(x => string.Compare(x.Value, relation.category, CultureInfo.InvariantCulture, CompareOptions.OrdinalIgnoreCase) == 0);
                    // A link is inserted only when both names resolve to IDs. Otherwise the
                    // definition is skipped without a log entry.
                    if (!string.IsNullOrEmpty(taskIdAndName.Key) && !string.IsNullOrEmpty(categoryIdAndName.Key))
                    {
                        using (OdbcCommand command = conn.CreateCommand())
                        {
                            command.CommandText = "INSERT INTO QXM_MASTER__ACTIVITYTOCATEGORY (SecurityActivityId, SecurityActCategoryId) VALUES ('" + taskIdAndName.Key + "', '" + categoryIdAndName.Key + "')";
                            if (command.ExecuteNonQuery() != 1)
                                Log.CreateEntry("Command failed: " + command.CommandText, LogType.FileOnly, LogSeverity.Error);
                        }
                    }
                }

                FireProgressUpdateEvent(1);
                // Stays empty if the role query returns no row, which skips every admin grant
                // below.
                string appAdminID = string.Empty;
                using (OdbcCommand command = conn.CreateCommand())
                {
                    // Only the first system role with this exact name is used.
                    command.CommandText = "SELECT SecurityRoleId FROM QXM_MASTER__SECURITYROLE WHERE RoleName='Application Administrator' AND SystemRole=1";
                    using (OdbcDataReader reader = command.ExecuteReader())
                    {
                        FireProgressUpdateEvent(1);
                        if (reader.Read())
                        {
                            appAdminID = reader.GetString(0);
                        }
                    }
                }

                FireProgressUpdateEvent(1);
                // The found branch fires 2 plus 2 progress steps, and the other branch fires 4, so
                // the total is the same either way.
                if (!string.IsNullOrEmpty(appAdminID))
                {
                    // Holds the task IDs already granted to the admin role, so only missing grants
                    // are inserted.
                    SortedSet<string> existingTasks = new SortedSet<string>();
                    using (OdbcCommand command = conn.CreateCommand())
                    {
                        command.CommandText = "SELECT SecurityActivityId FROM QXM_MASTER__SECURITYROLEACTIVITY WHERE SecurityRoleId='" + appAdminID + "'";
                        using (OdbcDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                existingTasks.Add(reader.GetString(0));
                            }
                        }
                    }

                    // Counts successful inserts only and is reset before the category grants.
                    int fixes = 0;
                    // Walks the full definition list, not just newly inserted tasks, so existing
                    // tasks missing a grant are covered too.
                    foreach (SecurableTaskDefinition task in AllSecurityTasks)
                    {
                        string taskID = string.Empty;

                        // ContainsValue uses the default string equality, which is case-sensitive,
                        // while the lookup inside uses a case-insensitive match. Names that differ
                        // only in case fall through to the database query instead.
                        if (taskNames.ContainsValue(task.taskName))
                        {
                            taskID = taskNames.FirstOrDefault(x => string.Compare(x.Value, task.taskName, CultureInfo.InvariantCulture, CompareOptions.OrdinalIgnoreCase) == 0).Key;
                        }
                        else
                        {
                            using (OdbcCommand command = conn.CreateCommand())
                            {
                                // The fallback asks the database for a row with this exact name
                                // and keeps the first ID returned.
                                command.CommandText = "SELECT SecurityActivityId FROM QXM_MASTER__SECURITYACTIVITY WHERE SecurityActivityName='" + SQLEscape(task.taskName) + "'";
                                using (OdbcDataReader reader = command.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        taskID = reader.GetString(0);
                                    }
                                }
                            }
                        }

                        // A definition with no row found either way gets no grant and no log
                        // entry.
                        if (!string.IsNullOrEmpty(taskID))
                        {
                            // The set is scanned item by item so that IDs match regardless of
                            // case.
                            bool foundOne = !string.IsNullOrEmpty(existingTasks.FirstOrDefault(x => string.Compare(x, taskID, CultureInfo.InvariantCulture, CompareOptions.OrdinalIgnoreCase) == 0));
                            if (!foundOne)
                            {
                                using (OdbcCommand command = conn.CreateCommand())
                                {
                                    command.CommandText = "INSERT INTO QXM_MASTER__SECURITYROLEACTIVITY (SecurityRoleId, SecurityActivityId) VALUES ('" + appAdminID + "', '" + taskID + "')";
                                    if (command.ExecuteNonQuery() != 1)
                                        Log.CreateEntry("Command failed: " + command.CommandText, LogType.FileOnly, LogSeverity.Error);
                                    else
                                        fixes++;
                                }
                            }
                        }
                    }

                    if (fixes > 0)
                    {
                        Log.CreateEntry("Fixed " + fixes + " tasks unassigned to an admin.", LogType.FileOnly, LogSeverity.Informational);
                    }

                    fixes = 0;
                    FireProgressUpdateEvent(2);

                    SortedSet<string> existingCategories = new SortedSet<string>();
                    using (OdbcCommand command = conn.CreateCommand())
                    {
                        // Collects the category IDs already granted to the admin role, so only
                        // missing grants are inserted below.
                        command.CommandText = "SELECT SecurityActCategoryId FROM QXM_MASTER__SECURITYROLECATEGORY WHERE SecrityRoleId ='" + appAdminID + "'";
                        using (OdbcDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                existingCategories.Add(reader.GetString(0));
                            }
                        }
                    }

                    foreach (SecurableCategoryDefinition category in AllSecurityCategories)
                    {
                        string categoryID = string.Empty;
                        // Same name-to-ID lookup as for tasks, but it goes straight to the
                        // dictionary scan, and the database is queried only when that scan finds
                        // nothing.
                        KeyValuePair<string, string> foundName = categoryNames.FirstOrDefault(x => string.Compare(x.Value , category.categoryName , CultureInfo.InvariantCulture, CompareOptions.OrdinalIgnoreCase) == 0);
                        if (!string.IsNullOrEmpty( foundName.Key ))
                        {
                            categoryID = foundName.Key;
                        }
                        else
                        {
                            using (OdbcCommand command = conn.CreateCommand())
                            {
                                command.CommandText = "SELECT SecurityActCategoryId FROM QXM_MASTER__SECURITYACTIVITYCATEGORY WHERE SecurityActCategoryName='" + SQLEscape(category.categoryName) + "'";
                                using (OdbcDataReader reader = command.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        categoryID = reader.GetString(0);
                                    }
                                }
                            }
                        }

                        if (!string.IsNullOrEmpty(categoryID))
                        {
                            // Like the task step, this matches existing grant IDs regardless of
                            // case before deciding to insert.
                            bool foundOne = !string.IsNullOrEmpty( existingCategories.FirstOrDefault( x => string.Compare(x, categoryID, CultureInfo.InvariantCulture, CompareOptions.OrdinalIgnoreCase) == 0));
                            if (!foundOne)
                            {
                                using (OdbcCommand command = conn.CreateCommand())
                                {
                                    // The role ID and category ID are inserted as a new grant row.
                                    // fixes counts only inserts that report exactly one row.
                                    command.CommandText = "INSERT INTO QXM_MASTER__SECURITYROLECATEGORY (SecrityRoleId, SecurityActCategoryId) VALUES ('" + appAdminID + "', '" + categoryID + "')";
                                    if (command.ExecuteNonQuery() != 1)
                                        Log.CreateEntry("Command failed: " + command.CommandText, LogType.FileOnly, LogSeverity.Error);
                                    else
                                        fixes++;
                                }
                            }
                        }
                    }

                    if (fixes > 0)
                    {
                        Log.CreateEntry("Fixed " + fixes + " categories unassigned to an admin.", LogType.FileOnly, LogSeverity.Informational);
                    }

                    // Together with the call before the category grants, this makes the 4 steps
                    // that the branch without an admin role fires at once.
                    FireProgressUpdateEvent(2);
                }
                else
                {
                    // matches cases where we missed auto-securing categories
                    FireProgressUpdateEvent(4);
                }

                // remove orphaned records
                List<string> userIDS = new List<string>();
                // The role ID list is shared by the role-user, role-category and role-activity
                // orphan checks below.
                List<string> roleIDS = new List<string>();

                using (OdbcCommand command = conn.CreateCommand())
                {
                    command.CommandText = "SELECT SecurityUserId FROM QXM_MASTER__SECURITYUSER";
                    using (OdbcDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            userIDS.Add(reader.GetString(0));
                        }
                    }
                }

                FireProgressUpdateEvent(1);

                using (OdbcCommand command = conn.CreateCommand())
                {
                    command.CommandText = "SELECT SecurityRoleId FROM QXM_MASTER__SECURITYROLE";
                    using (OdbcDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            roleIDS.Add(reader.GetString(0));
                        }
                    }
                }

                FireProgressUpdateEvent(1);
                List<Tuple<string, string>> toDelete = new List<Tuple<string, string>>();

                using (OdbcCommand command = conn.CreateCommand())
                {
                    command.CommandText = "SELECT SecurityRoleId, SecurityUserId FROM QXM_MASTER__SECURITYROLESECURITYUSER";
                    using (OdbcDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A role-user row is orphaned if either its role or its user is
                            // missing. List.Contains compares exactly, unlike the case-insensitive
                            // matching used earlier.
                            if (!roleIDS.Contains(reader.GetString(0)) || !userIDS.Contains(reader.GetString(1)))
                                toDelete.Add(Tuple.Create<string, string>(reader.GetString(0), reader.GetString(1)));
                        }
                    }
                }

                FireProgressUpdateEvent(1);
                if (toDelete.Count > 0)
                {
                    // The rows to delete are collected first and deleted after the reader is
                    // closed.
                    Log.CreateEntry("Deleting " + toDelete.Count + " orphaned role-user records.", LogType.FileOnly, LogSeverity.Informational);

                    foreach (Tuple<string, string> item in toDelete)
                    {
                        using (OdbcCommand command = conn.CreateCommand())
                        {
                            // The delete names both IDs, so only that exact role-user pair is
                            // removed.
                            command.CommandText = "DELETE FROM QXM_MASTER__SECURITYROLESECURITYUSER WHERE SecurityRoleId='" + item.Item1 + "' AND SecurityUserId='" + item.Item2 + "'";
                            if (command.ExecuteNonQuery() != 1)
                                Log.CreateEntry("Command failed: " + command.CommandText, LogType.FileOnly, LogSeverity.Error);
                        }
                    }
                }

                FireProgressUpdateEvent(1);

                List<string> categoryIDS = new List<string>();

                using (OdbcCommand command = conn.CreateCommand())
                {
                    // The ID list is read after this method's inserts and parent fixes, so
                    // categories created earlier count as existing.
                    command.CommandText = "SELECT SecurityActCategoryId FROM QXM_MASTER__SECURITYACTIVITYCATEGORY";
                    using (OdbcDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            categoryIDS.Add(reader.GetString(0));
                        }
                    }
                }

                FireProgressUpdateEvent(1);

                List<Tuple<string, string>> toDeleteC = new List<Tuple<string, string>>();

                using (OdbcCommand command = conn.CreateCommand())
                {
                    command.CommandText = "SELECT SecrityRoleId, SecurityActCategoryId FROM QXM_MASTER__SECURITYROLECATEGORY";
                    using (OdbcDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A role-category row is removed when either its role or its category
                            // ID is absent from the lists just read.
                            if (!roleIDS.Contains(reader.GetString(0)) || !categoryIDS.Contains(reader.GetString(1)))
                                toDeleteC.Add(Tuple.Create<string, string>(reader.GetString(0), reader.GetString(1)));
                        }
                    }
                }

                FireProgressUpdateEvent(1);
                if (toDeleteC.Count > 0)
                {
                    Log.CreateEntry("Deleting " + toDeleteC.Count + " orphaned role-category records.", LogType.FileOnly, LogSeverity.Informational);

                    foreach (Tuple<string, string> item in toDeleteC)
                    {
                        using (OdbcCommand command = conn.CreateCommand())
                        {
                            // Both IDs are in the WHERE clause, so only that exact role-category
                            // pair is removed.
                            command.CommandText = "DELETE FROM QXM_MASTER__SECURITYROLECATEGORY WHERE SecrityRoleId='" + item.Item1 + "' AND SecurityActCategoryId='" + item.Item2 + "'";
                            if (command.ExecuteNonQuery() != 1)
                                Log.CreateEntry("Command failed: " + command.CommandText, LogType.FileOnly, LogSeverity.Error);
                        }
                    }
                }

                FireProgressUpdateEvent(1);

                List<string> taskIDS = new List<string>();

                using (OdbcCommand command = conn.CreateCommand())
                {
                    // As with categories, tasks inserted earlier in this method are included in
                    // this ID list.
                    command.CommandText = "SELECT SecurityActivityId FROM QXM_MASTER__SECURITYACTIVITY";
                    using (OdbcDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            taskIDS.Add(reader.GetString(0));
                        }
                    }
                }

                FireProgressUpdateEvent(1);

                List<Tuple<string, string>> toDeleteT = new List<Tuple<string, string>>();

                using (OdbcCommand command = conn.CreateCommand())
                {
                    command.CommandText = "SELECT SecurityRoleId, SecurityActivityId FROM QXM_MASTER__SECURITYROLEACTIVITY";
                    using (OdbcDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A role-activity row is removed when its role or its task ID no
                            // longer exists.
                            if (!roleIDS.Contains(reader.GetString(0)) || !taskIDS.Contains(reader.GetString(1)))
                                toDeleteT.Add(Tuple.Create<string, string>(reader.GetString(0), reader.GetString(1)));
                        }
                    }
                }

                FireProgressUpdateEvent(1);
                if (toDeleteT.Count > 0)
                {
                    Log.CreateEntry("Deleting " + toDeleteT.Count + " orphaned role-activity records.", LogType.FileOnly, LogSeverity.Informational);

                    foreach (Tuple<string, string> item in toDeleteT)
                    {
                        using (OdbcCommand command = conn.CreateCommand())
                        {
                            // Deletes that single role-activity pair. A count other than one is
                            // logged and the loop goes on.
                            command.CommandText = "DELETE FROM QXM_MASTER__SECURITYROLEACTIVITY WHERE SecurityRoleId='" + item.Item1 + "' AND SecurityActivityId='" + item.Item2 + "'";
                            if (command.ExecuteNonQuery() != 1)
                                Log.CreateEntry("Command failed: " + command.CommandText, LogType.FileOnly, LogSeverity.Error);
                        }
                    }
                }

                // Last progress step before the connection is closed at the end of the using
                // block.
                FireProgressUpdateEvent(1);
            }

            // Security
            IEntityService entityService = Sage.Business.AOF.EntityServiceFactory.Create(SessionHelper.RetrieveSession());
            // These steps run after the ODBC connection is closed. The three services share one
            // entity service built from the current session.
            RoleServices roles = new RoleServices();
            roles.EntityService = entityService;
            ActivityServices tasks = new ActivityServices();
            tasks.EntityService = entityService;
            ActivityCategoryServices categories = new ActivityCategoryServices();
            categories.EntityService = entityService;

            roles.GetRoleByName("Application Administrator");
            // The admin role ID is read from CachedRole after the lookup by name, and the same ID
            // is passed to every SecureIt call below.
            string adminRoleID = roles.CachedRole.SecurityRoleId;

            // Each SecurableTask from GetList gets the same role, activity and category services
            // plus the admin role ID.
            foreach (SecurableTask task in GetList())
            {
                task.SecureIt(roles, tasks, categories, adminRoleID);
            }

            // Called once, after every category insert and relink and after each task has been
            // secured.
            RecomputeApplicationLeftRightNums();
        }
    }
}
