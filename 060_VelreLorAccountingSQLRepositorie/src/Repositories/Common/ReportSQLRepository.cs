/*
 * Stores and reads report definitions, where each report is linked to an attachment file, report
 * groups, tags, per-user favorites and a security task whose roles govern access. Most public
 * methods run their work inside a transaction supplied by the base class's ExecuteInTransaction
 * and use generated ORM types such as Report, Tag, Attachment and User within it. Listing turns a
 * ReportListDTO into where and order-by terms for the enhanced report list. Saving replaces group,
 * tag and attachment links before upserting, then creates or refreshes the report's task roles
 * through the security task repository. Reading rebuilds a ReportDefinition from the same
 * sub-tables plus attachment metadata and task roles.
 */
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using Sage.GeneratedORM.Common;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.SQL.Common;
using Sage.SQL.Security;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using static Sage.GeneratedORM.Common.Report_List;
using Task = Sage.SQL.Security.Task;

namespace VelreLor.AccountingSQLRepositories.Repositories.Common
{
    public class ReportSQLRepository : SQLRepositoryBase, IReportSQLRepository
    {
        /// <summary>
        /// Sub-tables passed to Report.SelectOne_By_Id so that the Favorite, OwnedAttachment,
        /// ReportGroup, Tag and Task collections are filled on the loaded report; Save and
        /// GetReportById both read or change those collections.
        /// </summary>
        private static readonly Report.SubTable[] REPORT_SUB_TABLES = new Report.SubTable[]
        {
            new Report.SubTable("Common.Report.Favorite"),
            new Report.SubTable("Common.Report.OwnedAttachment"),
            new Report.SubTable("Common.Report.ReportGroup"),
            new Report.SubTable("Common.Report.Tag"),
            new Report.SubTable("Common.Report.Task")
        };

        private readonly ISecurityTaskSQLRepository _securityTaskRepository;
        private readonly IRoleSQLRepository _roleRepository;

        /// <summary>
        /// Task and role repositories are used only for a report's security task: creating it,
        /// clearing and adding its role links, and reading its roles.
        /// </summary>
        public ReportSQLRepository(IConfigSQLConnection connection, ISecurityTaskSQLRepository securityTaskSQLRepository, IRoleSQLRepository roleSQLRepository, IServer server) : base(connection, server)
        {
            _securityTaskRepository = securityTaskSQLRepository;
            _roleRepository = roleSQLRepository;
        }

        /// <summary>
        /// Retrieves a list of reports that meet the specified criteria
        /// </summary>
        /// <param name="dto">Object containing information regarding how the list is to be constructed (pagination, filter, sorting)</param>
        /// <param name="reportGroupName"></param>
        /// <returns>A paginated, sorted, and filtered list of reports (grid data)</returns>
        public Report_List.EnhancedList GetReportList(ReportListDTO dto, string reportGroupName)
        {
            return ExecuteInTransaction(transaction =>
            {
                User currentUser = User.Select_CurrentUser(transaction);
                WhereTerms whereTerms = new WhereTerms();

                // The view-mode and current-user filters go into whereTerms first; the text search
                // below is added to the same whereTerms as one nested group.
                ConstructFilteredColumn(dto, whereTerms, reportGroupName, currentUser._Id);

                if (!string.IsNullOrWhiteSpace(dto.ContainsText))
                {
                    WhereTerms containsConditions = new WhereTerms(DyadicOperator.Or);

                    // Single quotes mark exact phrases: even-indexed segments lie outside quotes
                    // and are split on spaces, odd-indexed ones are kept whole. For example, sales
                    // 'year end' q1 splits into "sales ", "year end", " q1" and yields sales, year
                    // end, q1.
                    List<string> searchPhrases = dto.ContainsText.Split('\'')
                        .Select((element, index) => index % 2 == 0 ? element.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : new[] { element })
                        .SelectMany(element => element)
                        .ToList();

                    // With no searchable columns given, the search falls back to name,
                    // instructions, groups and tags; the default is written back into dto.
                    if (dto.SearchableColumns == null || !dto.SearchableColumns.Any())
                    {
                        dto.SearchableColumns = new Sage.Collections.Generic.List<string>
                        {
                            IndexedSQLColumns.Name.ToString(),
                            IndexedSQLColumns.Instructions.ToString(),
                            IndexedSQLColumns.Groups.ToString(),
                            IndexedSQLColumns.Tags.ToString()
                        };
                    }

                    foreach (string columnName in dto.SearchableColumns)
                    {
                        // Phrases are ORed within a column and columns are ORed together, so a row
                        // matches when any phrase hits any searchable column.
                        WhereTerms subCondition = new WhereTerms(DyadicOperator.Or);

                        foreach (string phrase in searchPhrases)
                        {
                            // On the Closed column, true, t and yes, or false, f and no, become an
                            // exact match instead of a text search. The comparison is
                            // case-sensitive, so True falls through to Contains.
                            if ((phrase == "true" || phrase == "t" || phrase == "yes") && columnName == "Closed")
                            {
                                subCondition.Add(columnName, ComparisonOperator.Equals, "true");
                                continue;
                            }
                            else if ((phrase == "false" || phrase == "f" || phrase == "no") && columnName == "Closed")
                            {
                                subCondition.Add(columnName, ComparisonOperator.Equals, "false");
                                continue;
                            }

                            subCondition.Add(columnName, ComparisonOperator.Contains, phrase);
                        }

                        containsConditions.Add(subCondition);
                    }

                    whereTerms.Add(containsConditions);
                }

                // A Take of 0 means no page limit, so int.MaxValue rows may be returned after
                // skipping Skip rows.
                int take = dto.Take == 0 ? int.MaxValue : dto.Take;

                OrderByTerms orderByTerms = new OrderByTerms(dto.Skip, take);
                // ToTitleCase capitalises the first letter and lowercases the rest of each word,
                // so name becomes Name, while createdOn becomes Createdon.
                string field = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(dto.SortField);
                orderByTerms.Add(field, dto.SortDirection.ToString());

                Report_List.EnhancedList reportList = Report_List.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms);

                reportList.ForEach(report =>
                {
                    // Tags come back as a ¦-delimited string and are turned into a comma-separated
                    // display string before returning.
                    report.Tags = BrokenPipeToCommaSeparated(report.Tags);
                });

                return reportList;
            });
        }

        /// <summary>
        /// Saving report
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ReportDefinition Save(ReportDefinition dto)
        {
            return ExecuteInTransaction(transaction =>
            {
                Report report = new Report();

                // For an existing report, group and tag links are deleted before the report is
                // loaded, so the loaded collections start empty and the loops below replace rather
                // than merge them.
                if (dto.ID.HasValue)
                {
                    RemoveReportGroupAssociation(dto.ID.Value, transaction);
                    RemoveTagAssociation(dto.ID.Value, transaction);

                    report = Report.SelectOne_By_Id(transaction, dto.ID.Value, true, REPORT_SUB_TABLES);

                    //Check if the attachment in the process to save is the same as previously selected attachment
                    if (!report.OwnedAttachment.ContainsKey(dto.AttachmentId.Value))
                    {
                        // When the submitted attachment differs from the owned one, all owned
                        // attachment links are removed and the report is reloaded so
                        // OwnedAttachment is empty before the new attachment is added.
                        RemoveOwnedAttachmentAssociation(dto.ID.Value, transaction);
                        report = Report.SelectOne_By_Id(transaction, dto.ID.Value, true, REPORT_SUB_TABLES);
                    }
                }

                report.Name = dto.Name;
                report.Description = dto.Description;
                report.Instructions = dto.Instructions;

                // dto.AttachmentId must have a value on every save, new or existing, because
                // .Value throws InvalidOperationException otherwise.
                Attachment attachment = Attachment.SelectOne_By_Id(transaction, dto.AttachmentId.Value);
                if (!report.OwnedAttachment.ContainsKey(dto.AttachmentId.Value))
                {
                    report.OwnedAttachment.Add(attachment);
                }

                foreach (ReportGroupDTO workFlowExpression in dto.Groups)
                {
                    ReportGroup group = ReportGroup.SelectOne_By_Name(transaction, workFlowExpression.Name);
                    report.ReportGroup.Add(group);
                }

                foreach (string tag in dto.Tags)
                {
                    // Tags are looked up by name; a missing tag is created and upserted first so
                    // it exists before being linked to the report.
                    Tag tag2 = Tag.SelectOne_By_Name(transaction, tag);

                    if (tag2 == null)
                    {
                        tag2 = new Tag
                        {
                            Name = tag
                        };

                        Tag.Upsert(transaction, tag2);
                    }

                    report.Tag.Add(tag2);
                }

                Report.Upsert(transaction, report);

                // This runs after the upsert so a new report already has its _Id for its task, and
                // before dto.ID is set below, because AssociateTaskRoles treats a null dto.ID as a
                // new report that needs a task.
                AssociateTaskRoles(dto, transaction, report);

                dto.ID = report._Id;
                dto.RowVersion = report._RowVersion;
                // Creator and creation date are taken from the attachment, not from the report
                // row.
                dto.CreatedBy = attachment.CreatedBy;
                dto.CreatedOn = attachment.CreatedDate;

                return dto;
            });
        }

        /// <summary>
        /// Deleting report
        /// </summary>
        /// <param name="reportId"></param>
        /// <returns></returns>
        public void Delete(Guid? reportId)
        {
            ExecuteInTransaction(transaction =>
            {
                // A null id returns early without touching the database.
                if (!reportId.HasValue) return false;

                Report report = Report.SelectOne_By_Id(transaction, reportId.Value);

                Report.Delete(transaction, report);

                return true;
            });
        }


        /// <summary>
        /// Retrive Report by Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ReportDefinition GetReportById(Guid id)
        {
            // Stays empty-filled until the report is found, and is replaced by null when no report
            // has that id.
            ReportDefinition report = new ReportDefinition();

            return ExecuteInTransaction(transaction =>
            {
                Report reportFound = Report.SelectOne_By_Id(transaction, id, true, REPORT_SUB_TABLES);
                User currentUser = User.Select_CurrentUser(transaction);

                if (reportFound != null)
                {
                    report.ID = reportFound._Id;
                    report.Instructions = reportFound.Instructions;
                    report.Name = reportFound.Name;
                    report.Description = reportFound.Description;
                    report.RowVersion = reportFound._RowVersion;
                    // Favorite holds the users who marked the report; the flag is true only when
                    // the current user is among them.
                    report.IsFavorite = reportFound.Favorite.Any(x => x.Value._Id == currentUser._Id);

                    if (reportFound.OwnedAttachment.Any())
                    {
                        // When several attachments are linked, the last entry of OwnedAttachment
                        // supplies the id, creator and date.
                        var attachment = reportFound.OwnedAttachment.Last();
                        report.AttachmentId = attachment.Key.Id;
                        report.CreatedBy = attachment.Value.CreatedBy;
                        report.CreatedOn = attachment.Value.CreatedDate;
                    }

                    report.Groups = reportFound.ReportGroup.Select(a => new ReportGroupDTO
                    {
                        Id = a.Key.Id,
                        Name = a.Value.Name
                    }).ToList();

                    report.Tags = reportFound.Tag.Select(a => a.Value.Name).ToList();

                    // Metadata is read from the attachment's MetaData sub-table and then used to
                    // build the file name.
                    report.Metadata = GetReportMetaData(transaction, report.AttachmentId.Value);

                    report.FileName = GetOriginalFileName(report.Metadata);

                    // A report without a task has no roles. Every report created by Save gets
                    // one.
                    report.Roles = reportFound.Task.Any() ? GetReportRoles(reportFound.Task.First().Value._Id) : new List<RoleDTO>();
                }
                else
                {
                    report = null;
                }
                return report;
            });
        }

        /// <summary>
        /// Checks if the report name exists or not
        /// </summary>
        /// <param name="reportName"></param>
        /// <returns></returns>
        public bool IsNameExisting(string reportName)
        {
            return ExecuteInTransaction(transaction =>
            {
                // Any report with exactly this name counts as existing.
                Report report = Report.SelectOne_By_Name(transaction, reportName);

                if (report == null)
                {
                    return false;
                }

                return true;
            });
        }

        /// <summary>
        /// Check if a user can download a report
        /// </summary>
        /// <param name="reportId"></param>
        /// <returns></returns>
        public bool CanUserAccessReport(Guid reportId)
        {
            return ExecuteInTransaction(transaction => 
            {
                // Access is granted by either the general report-manager task or the report's own
                // task, named with the Guid in its default hyphenated form, such as MI > Report-
                // followed by the id.
                if(User.CanCurrentUserExecuteTask(transaction, "MI > Report Manager") ||
                   User.CanCurrentUserExecuteTask(transaction, string.Format(CultureInfo.CurrentCulture, "MI > Report-{0}", reportId)))
                {
                    return true;
                }

                return false;
            });
        }

        /// <summary>
        /// get Original File name
        /// </summary>
        /// <param name="metadata"></param>
        /// <returns></returns>
        public string GetOriginalFileName(IReadOnlyCollection<ReportMetadataDTO> metadata)
        {
            List<ReportMetadataDTO> reportMetadatas = metadata.ToList();
            string originalFileName = string.Empty;
            // The metadata collection must not be null, since ToList runs on it first.
            if (metadata.Any())
            {
                // Entries are matched by substring, so the first name containing the key is used.
                // If the texts are budget and .xlsx, the result is budget.xlsx; a missing
                // extension entry appends nothing.
                string originalname = reportMetadatas.Find(a => a.Name.Contains("sys-originalfilename"))?.Text;
                if (!string.IsNullOrWhiteSpace(originalname))
                    originalFileName = originalname + reportMetadatas.Find(a => a.Name.Contains("sys-fileextension"))?.Text;
                else
                    originalFileName = ValidationMessages.OriginalFileNameNotFound;
            }
            else
            {
                originalFileName = ValidationMessages.OriginalFileNameNotFound;
            }
            return originalFileName;
        }

        #region Private Methods

        /// <summary>
        /// Construct filtered column
        /// </summary>
        /// <param name="selectProperties"></param>
        /// <param name="whereTerms"></param>
        /// <param name="reportGroupName"></param>
        /// <param name="userId"></param>
        private void ConstructFilteredColumn(ReportListDTO selectProperties, WhereTerms whereTerms, string reportGroupName, Guid userId)
        {
            // ViewMode is compared in upper case, so grouped, Grouped and GROUPED behave the same;
            // any other mode adds no group or favorite filter.
            if (selectProperties.ViewMode.ToUpperInvariant() == "GROUPED")
            {
                if (string.IsNullOrEmpty(reportGroupName))
                {
                    // Grouped view with no group name lists reports with no group, the same as the
                    // unassigned view.
                    whereTerms.Add(IndexedSQLColumns.Groups, ComparisonOperator.IsNull);
                }
                else
                {
                    // The name is wrapped in ¦ delimiters to match one whole entry in the
                    // ¦-delimited Groups column, so Sales does not match inside PreSales.
                    whereTerms.Add(IndexedSQLColumns.Groups, ComparisonOperator.Contains, string.Format(CultureInfo.InvariantCulture, "¦{0}¦", reportGroupName)); 
                }
            }
            else if (selectProperties.ViewMode.ToUpperInvariant() == "UNASSIGNED")
            {
                whereTerms.Add(IndexedSQLColumns.Groups, ComparisonOperator.IsNull);
            }
            else if (selectProperties.ViewMode.ToUpperInvariant() == "FAVORITES")
            {
                whereTerms.Add(IndexedSQLColumns.IsFavorite, ComparisonOperator.Equals, 1);
            }

            // Every view mode restricts rows to the current user's id.
            whereTerms.Add(IndexedSQLColumns.User_Id, ComparisonOperator.Equals, userId);
        }


        /// <summary>
        /// Returns null when the attachment does not exist, otherwise one DTO per MetaData entry,
        /// possibly an empty list.
        /// </summary>
        private List<ReportMetadataDTO> GetReportMetaData(Transaction transaction, Guid attachmentId)
        {
            Attachment.SubTable[] subTables = {new Attachment.SubTable("Common.Attachment.MetaData")}; 
            Attachment attachment = Attachment.SelectOne_By_Id(transaction, attachmentId, true, subTables);

            if (attachment != null)
            {
                List<ReportMetadataDTO> metadata = new List<ReportMetadataDTO>();
                foreach (var item in attachment.MetaData)
                {
                    metadata.Add(new ReportMetadataDTO(item.Value));
                }
                return metadata;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Remove Tag Association
        /// </summary>
        /// <param name="reportId"></param>
        private void RemoveTagAssociation(Guid reportId, Transaction transaction)
        {
            // The stored procedure deletes every Report↔Tag link for the report inside the
            // caller's transaction; the returned object is disposed at once because no results are
            // read.
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Report_Id", reportId);
                command.ExecuteStoredProcedure("[Common].[Report↔Tag¦X]").Dispose();
            }
        }

        /// <summary>
        /// Remove Report Group Association
        /// </summary>
        /// <param name="reportId"></param>
        private void RemoveReportGroupAssociation(Guid reportId, Transaction transaction)
        {
            // Same pattern as RemoveTagAssociation, for the report's links to report groups.
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Report_Id", reportId);
                command.ExecuteStoredProcedure("[Common].[Report↔ReportGroup¦X]").Dispose();
            }
        }

        /// <summary>
        /// Remove Attachment Asscotation
        /// </summary>
        /// <param name="reportId"></param>
        private void RemoveOwnedAttachmentAssociation(Guid reportId, Transaction transaction)
        {
            // Same pattern, for the report's owned attachment links; Save calls it only when the
            // attachment is replaced.
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Report_Id", reportId);
                command.ExecuteStoredProcedure("[Common].[Report↔OwnedAttachment¦X]").Dispose();
            }
        }

        /// <summary>
        /// Removes the role associations of a report's task
        /// </summary>
        /// <param name="taskId"></param>
        private void RemoveRoleAssociation(Guid taskId, Transaction transaction)
        {
            // Clears all role links of the task so AssociateRoles can add the new set.
            _securityTaskRepository.RemoveTaskRoleAssociation(taskId, transaction);
        }

        /// <summary>
        /// Sets a task's user roles
        /// </summary>
        /// <param name="task"></param>
        /// <param name="roles"></param>
        /// <param name="transaction"></param>
        private void AssociateRoles(Sage.SQL.Security.Task task, List<RoleDTO> roles, Transaction transaction)
        {
            // A null or empty role list adds nothing, so after RemoveRoleAssociation the task is
            // left with no roles.
            if (roles == null || !roles.Any())
                return;

            foreach (RoleDTO finalViewRole in roles)
            {
                _securityTaskRepository.CreateTaskRoleAssociation(task, finalViewRole.Id, transaction);
            }
        }

        /// <summary>
        /// Gets the report roles.
        /// </summary>
        /// <param name="taskId">The task identifier.</param>
        /// <returns></returns>
        private List<RoleDTO> GetReportRoles(Guid taskId)
        {
            return _roleRepository.GetByTaskId(taskId).ToList();
        }

        /// <summary>
        /// Strips one leading and one trailing ¦ and turns the remaining ones into comma-space, so
        /// ¦Sales¦Finance¦ becomes Sales, Finance. Null or empty input returns an empty string.
        /// </summary>
        private string BrokenPipeToCommaSeparated(string brokenPipeSeparatedString)
        {
            string result = string.Empty;

            if (!string.IsNullOrEmpty(brokenPipeSeparatedString))
            {
                result = brokenPipeSeparatedString;

                if (result.StartsWith("¦", StringComparison.Ordinal))
                {
                    result = result.Remove(0, 1);
                }

                if (result.EndsWith("¦", StringComparison.Ordinal))
                {
                    result = result.Remove(result.Length - 1, 1);
                }

                result = result.Replace("¦", ", ");
            }

            return result;
        }

        /// <summary>
        /// Construct to create task for report
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="reportId"></param>
        /// <param name="reportName"></param>
        /// <returns></returns>
        private Task CreateTask(Transaction transaction, Guid reportId, string reportName)
        {
            // Delegates to the security task repository, which receives the report id and name for
            // the task.
            return _securityTaskRepository.CreateTaskForReport(transaction, reportId, reportName);
        }

        /// <summary>
        /// Save the roles of a report
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="transaction"></param>
        /// <param name="report"></param>
        private void AssociateTaskRoles(ReportDefinition dto, Transaction transaction, Report report)
        {
            // A null dto.ID marks a new report: a task is created and the report is upserted again
            // so the new Task link is stored.
            if (!dto.ID.HasValue)
            {
                report.Task.Add(CreateTask(transaction, report._Id, dto.Name));
                Report.Upsert(transaction, report);
            }

            // An existing report with no task gets no role changes.
            if (!report.Task.Any())
                return;

            // Only the first task is used; its role links are replaced wholesale by dto.Roles.
            Task currentTask = report.Task.First().Value;
            RemoveRoleAssociation(currentTask._Id, transaction);
            AssociateRoles(currentTask, dto.Roles, transaction);
        }

        #endregion
    }
}
