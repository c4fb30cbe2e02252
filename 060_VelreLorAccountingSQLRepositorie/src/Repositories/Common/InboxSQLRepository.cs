/*
 * Stores and queries the current user's inbox and its items through generated ORM types, running
 * each public operation inside ExecuteInTransaction. GetInboxList builds one WhereTerms filter
 * from the company, user and date helpers, then pages and sorts it with OrderByTerms and converts
 * the rows using the user's replicated databases and the full attachment list. The current user's
 * inbox is found by a raw query on the inbox-user link table, and GetInbox,
 * CreateInboxIfNotExisting and AssociateInboxItemToInbox go through that lookup. The association
 * methods load both sides, do nothing if either is missing or the link already exists, and
 * otherwise upsert the owning record.
 */
namespace VelreLor.AccountingSQLRepositories.Repositories.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Sage.BISQL;
    using VelreLor.AccountingCore.Interfaces.DataConnection;
    using VelreLor.AccountingSQLRepositories.DTO;
    using Sage.GeneratedORM.Common;
    using GeneratedORM = Sage.GeneratedORM;
    using Sage.PersistentStorage.Interfaces;
    using Sage.SQL;
    using SQL = Sage.SQL;
    using Sage.SQL.Common;
    using Sage.SQL.Security;
    using static VelreLor.AccountingSQLRepositories.DTO.InboxListExtentions;
    using static Sage.GeneratedORM.Common.InboxItem_List;

    /// <summary>
    /// SQL repository class for Inbox
    /// </summary>
    public class InboxSQLRepository : SQLGlobalRepositoryBase, Interfaces.Repositories.Common.IInboxSQLRepository
    {
        /// <summary>
        /// Default constructor to connect to the Connection
        /// </summary>
        /// <param name="sQLConnection">The database connection coming from the context</param>
        /// <param name="server">The server object passed on to the base repository.</param>
        public InboxSQLRepository(IConfigSQLConnection sQLConnection, IServer server) : base(sQLConnection, server)
        {
        }

        #region Public methods

        /// <summary>
        /// Gets the list of Inbox Item
        /// </summary>
        /// <param name="searchDTO">InboxListSearchDTO</param>
        /// <returns>The inbox entries based on search and filter</returns>
        public InboxListReturnDTO GetInboxList(InboxListSearchDTO searchDTO)
        {
            return this.ExecuteInTransaction(transaction =>
            {
                // Each helper below appends its clauses to this single WhereTerms, which is then
                // passed to the query as a whole.
                WhereTerms whereTerms = new WhereTerms();
                var loggedInUser = SQL.Security.User.Select_CurrentUser(transaction)._Id;
                List<ReplicatedDatabase> replicatedDatabases = transaction.GetReplicatedDatabasesForCurrentUser();
                // Every attachment is read at once, from index 0 up to int.MaxValue, and handed to
                // ToDTO together with the replicated databases for mapping the result rows.
                List<Attachment> attachments = Attachment.SelectList(transaction, 0, int.MaxValue);
                // Besides the company filters, this helper also adds the free-text clauses,
                // because it calls ConstructSearchWhereTerms itself; ContainsText is handled only
                // through this call.
                this.ConstructSearchCompanyWhereTerms(searchDTO, whereTerms, replicatedDatabases);
                this.ConstructUserWhereTerms(whereTerms, loggedInUser);
                // A date floor is added only when ViewMode is one of the three recognised values.
                this.ConstructDateWhereTerms(searchDTO, whereTerms);
                // A Take of 0 means no page limit, so Skip 20 with Take 0 is passed on as Skip 20
                // with a take of int.MaxValue.
                var take = searchDTO.Take == 0 ? int.MaxValue : searchDTO.Take;
                OrderByTerms orderByTerms = new OrderByTerms(searchDTO.Skip, take);
                // A CompanyName sort is sent as CompanyId, so those rows are ordered by company
                // identifier rather than by name text; any other SortField passes through
                // unchanged.
                var sortField = searchDTO.SortField == "CompanyName" ? "CompanyId" : searchDTO.SortField;
                orderByTerms.Add(sortField, searchDTO.SortDirection.ToString());
                return InboxItem_List.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderByTerms).ToDTO(replicatedDatabases, attachments);
            });
        }

        /// <summary>
        /// Sets the unread item status
        /// </summary>
        /// <param name="value">The unread item</param>
        public void SetHasUnreadItems(bool value)
        {
            this.ExecuteInTransaction(transaction =>
            {
                // GetInbox runs its own ExecuteInTransaction call. Nothing is written when there
                // is no inbox or when the flag already equals the requested value.
                Inbox inbox = this.GetInbox();
                if (inbox != null && inbox.HasUnreadItems != value)
                {
                    inbox.HasUnreadItems = value;
                    Inbox.Upsert(transaction, inbox);
                }

                // The lambda returns a value only because ExecuteInTransaction is used in its
                // value-returning form; the true is discarded.
                return true;
            });
        }

        /// <summary>
        /// Select the inbox of the current user
        /// </summary>
        /// <returns>The inbox of the curret user</returns>
        public Inbox GetInbox()
        {
            return this.ExecuteInTransaction(transaction =>
            {
                // When the user has no link row, the id passed here is Guid.Empty. Callers such as
                // SetHasUnreadItems and CreateInboxIfNotExisting treat a null result as meaning
                // there is no inbox.
                return Inbox.SelectOne_By_Id(transaction, this.GetInboxIdOfCurrentUser(transaction));
            });
        }

        /// <summary>
        /// Select the inbox of the current user
        /// </summary>
        /// <returns>The inbox of the curret user</returns>
        public Inbox GetInboxByInboxId()
        {
            return this.ExecuteInTransaction(transaction =>
            {
                // Despite its name, this method takes no inbox id and resolves the current user's
                // inbox exactly as GetInbox does.
                return Inbox.SelectOne_By_Id(transaction, this.GetInboxIdOfCurrentUser(transaction));
            });
        }

        /// <summary>
        /// Creates the inbox entry if it does not exist
        /// </summary>
        public void CreateInboxIfNotExisting()
        {
            this.ExecuteInTransaction(transaction =>
            {
                // Existence is checked through GetInbox, so a new inbox is created only when the
                // current user has no inbox link row.
                if (this.GetInbox() == null)
                {
                    Inbox inbox = new Inbox()
                    {
                        HasUnreadItems = false,
                    };
                    // Linking the current user creates the inbox-user row that
                    // GetInboxIdOfCurrentUser later reads to find this inbox.
                    inbox.User.Add(SQL.Security.User.Select_CurrentUser(transaction));
                    Inbox.Upsert(transaction, inbox);
                }

                return true;
            });
        }

        /// <summary>
        /// Save the inbox item
        /// </summary>
        /// <param name="inboxItem">Inbox item</param>
        /// <returns>Saved inbox item</returns>
        public GeneratedORM.Common.InboxItem SaveInboxItem(GeneratedORM.Common.InboxItem inboxItem)
        {
            return this.ExecuteInTransaction(transaction =>
            {
                InboxItem.Upsert(transaction, inboxItem);
                // The same instance that was passed in is returned after Upsert, so any values
                // Upsert sets on it are visible to the caller.
                return inboxItem;
            });
        }

        /// <summary>
        /// Get inbox item by identifier
        /// </summary>
        /// <param name="id">Inbox item identifier</param>
        /// <returns>Selected inbox item</returns>
        public GeneratedORM.Common.InboxItem GetInboxItemById(Guid id)
        {
            // The sub-table names the item's Attachment relation, so it is requested together with
            // the item.
            InboxItem.SubTable[] subTables = { new InboxItem.SubTable("Common.InboxItem.Attachment") };
            return this.ExecuteInTransaction(transaction =>
            {
                return InboxItem.SelectOne_By_Id(transaction, id, true, subTables);
            });
        }

        /// <summary>
        /// Delete inbox item by identifier
        /// </summary>
        /// <param name="inboxItem">inbox item</param>
        public void DeleteInboxItem(GeneratedORM.Common.InboxItem inboxItem)
        {
            this.ExecuteInTransaction(transaction =>
            {
                // A null item is skipped and the call still completes without deleting anything.
                if (inboxItem != null)
                {
                    InboxItem.Delete(transaction, inboxItem);
                }

                return true;
            });
        }

        /// <summary>
        /// Associate inbox item to inbox
        /// </summary>
        /// <param name="inboxItemId">Inbox item identifier</param>
        public void AssociateInboxItemToInbox(Guid inboxItemId)
        {
            this.ExecuteInTransaction(transaction =>
            {
                var inbox = new Inbox();
                // This looks for any inbox that already links the item, with no filter on user;
                // Guid.Empty means the item is not linked anywhere yet.
                var inboxId = this.GetInboxIdByInboxItemId(transaction, inboxItemId);
                if (inboxId == Guid.Empty)
                {
                    // An unlinked item falls back to the current user's inbox, which is created
                    // first if it does not exist.
                    this.CreateInboxIfNotExisting();
                    inbox = this.GetInbox();
                }
                else
                {
                    // Otherwise the inbox that already links the item is loaded, whichever user it
                    // belongs to.
                    inbox = Inbox.SelectOne_By_Id(transaction, inboxId);
                }

                var inboxItem = InboxItem.SelectOne_By_Id(transaction, inboxItemId);
                // If either record cannot be loaded, nothing is written.
                if (inbox != null && inboxItem != null)
                {
                    // The duplicate check by id keeps the same item from being linked twice;
                    // Upsert runs only when a new link is added.
                    var isExisting = inbox.InboxItem.Values.Any(i => i._Id == inboxItemId);
                    if (!isExisting)
                    {
                        inbox.InboxItem.Add(inboxItem);
                        Inbox.Upsert(transaction, inbox);
                    }
                }

                return true;
            });
        }

        /// <summary>
        /// Associate attachment to inbox item
        /// </summary>
        /// <param name="attachmentId">Attachment Id</param>
        /// <param name="inboxItemId">Inbox Item Id</param>
        public void AssociateAttachmentToInboxItem(Guid attachmentId, Guid inboxItemId)
        {
            this.ExecuteInTransaction(transaction =>
            {
                var attachment = Attachment.SelectOne_By_Id(transaction, attachmentId);
                var inboxItem = InboxItem.SelectOne_By_Id(transaction, inboxItemId);
                if (inboxItem != null && attachment != null)
                {
                    // This uses the same guard as for inbox items: the attachment is added and the
                    // item upserted only if no attachment with this id is linked yet.
                    var isExisting = inboxItem.Attachment.Values.Any(a => a._Id == attachmentId);
                    if (!isExisting)
                    {
                        inboxItem.Attachment.Add(attachment);
                        InboxItem.Upsert(transaction, inboxItem);
                    }
                }

                return true;
            });
        }

        /// <summary>
        /// Whether there are items with not yet been read by user
        /// </summary>
        /// <returns>Whether there are items with not yet been read by user</returns>
        public bool HasUnreadItems()
        {
            return this.ExecuteInTransaction(transaction =>
            {
                // The answer comes from Inbox.CurrentUserHasUnreadItems rather than from the
                // HasUnreadItems flag of the loaded inbox.
                return Inbox.CurrentUserHasUnreadItems(transaction);
            });
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Construct date where clause by date-related controls
        /// </summary>
        /// <param name="dto">Inbox search DTO</param>
        /// <param name="mainWhereTerms">ref main where clause WhereTerms will be updated</param>
        private void ConstructDateWhereTerms(InboxListSearchDTO dto, WhereTerms mainWhereTerms)
        {
            // Because the value is upper-cased invariantly, "Today" and "today" both match; any
            // other value adds no date filter. ViewMode must not be null.
            switch (dto.ViewMode.ToUpperInvariant())
            {
                case "TODAY":
                    mainWhereTerms.Add(IndexedSQLColumns.GeneratedDate, ComparisonOperator.GreaterThanOrEqualTo, DateTime.Now.Date);
                    break;
                case "LAST7DAYS":
                    // Floors are local midnight. For example, on the 15th at 14:00 this gives the
                    // 8th at 00:00, so eight calendar days including today are kept.
                    mainWhereTerms.Add(IndexedSQLColumns.GeneratedDate, ComparisonOperator.GreaterThanOrEqualTo, DateTime.Now.AddDays(-7).Date);
                    break;
                case "LAST30DAYS":
                    mainWhereTerms.Add(IndexedSQLColumns.GeneratedDate, ComparisonOperator.GreaterThanOrEqualTo, DateTime.Now.AddDays(-30).Date);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Construct WhereTerms for user
        /// </summary>
        /// <param name="mainWhereTerms">The main WhereTerms to add UserId WhereTerms</param>
        /// <param name="userId">User Identifier</param>
        private void ConstructUserWhereTerms(WhereTerms mainWhereTerms, Guid userId)
        {
            mainWhereTerms.Add(IndexedSQLColumns.User_Id, ComparisonOperator.Equals, userId);
        }

        /// <summary>
        /// Construct where clause by DTO.ContainsText
        /// </summary>
        /// <param name="dto">Inbox search DTO</param>
        /// <param name="mainWhereTerms">ref main where clause WhereTerms will be updated</param>
        private void ConstructSearchWhereTerms(InboxListSearchDTO dto, WhereTerms mainWhereTerms)
        {
            // Empty or whitespace-only text adds no clauses.
            if (!string.IsNullOrWhiteSpace(dto.ContainsText))
            {
                WhereTerms containsWhereTerms = new WhereTerms(DyadicOperator.Or);

                // Text is split on apostrophes: even segments are split on spaces, and odd
                // segments (quoted ones) stay whole. For example, invoice 'acme ltd' march gives
                // invoice, acme ltd and march.
                var searchTerms = dto.ContainsText.Split('\'')
                     .Select((element, index) => index % 2 == 0
                         ? element.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries)
                         : new string[] { element })
                     .SelectMany(element => element).ToList();

                // GeneratedDate is named by a literal string, while the other two columns come
                // from the IndexedSQLColumns values.
                List<string> columns = new List<string>()
                {
                    IndexedSQLColumns.Name.ToString(),
                    IndexedSQLColumns.Description.ToString(),
                    "GeneratedDate",
                };

                // Each column gets an OR of Contains over all terms, and the column groups are
                // ORed together, so a row matches if any listed column contains any term.
                foreach (var column in columns)
                {
                    WhereTerms columnWhereTerms = new WhereTerms(DyadicOperator.Or);
                    foreach (var item in searchTerms)
                    {
                        columnWhereTerms.Add(column, ComparisonOperator.Contains, item);
                    }

                    containsWhereTerms.Add(columnWhereTerms);
                }

                // The whole OR group is appended to the caller's terms as one nested clause.
                mainWhereTerms.Add(containsWhereTerms);
            }
        }

        /// <summary>
        /// Construct where clause by DTO.CompanyId
        /// </summary>
        /// <param name="dto">Inbox search DTO</param>
        /// <param name="mainWhereTerms">ref main where clause WhereTerms will be updated</param>
        /// <param name="companies">List companies the current user has access to</param>
        private void ConstructSearchCompanyWhereTerms(InboxListSearchDTO dto, WhereTerms mainWhereTerms, List<ReplicatedDatabase> companies)
        {
            if (!string.IsNullOrWhiteSpace(dto.ContainsText))
            {
                WhereTerms containsWhereTerms = new WhereTerms(DyadicOperator.Or);
                // Text clauses go into the same OR group as the company clauses, so a row matches
                // through either its text or a matching company.
                this.ConstructSearchWhereTerms(dto, containsWhereTerms);
                var searchTerms = dto.ContainsText.Split('\'')
                    .Select((element, index) => index % 2 == 0
                        ? element.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries)
                        : new string[] { element })
                    .SelectMany(element => element).ToList();

                foreach (var term in searchTerms)
                {
                    // string.Contains is ordinal and case-sensitive, so the term acme does not
                    // match a company named Acme Ltd.
                    var matchCompanies = companies.Where(c => c.CompanyName.Contains(term) || c.DatabaseName.Contains(term));

                    if (matchCompanies.Count() > 0)
                    {
                        foreach (var item in matchCompanies)
                        {
                            // A company matched by several terms adds its CompanyId clause once
                            // per matching term.
                            containsWhereTerms.Add(IndexedSQLColumns.CompanyId, ComparisonOperator.Contains, item._Id);
                        }
                    }
                }

                mainWhereTerms.Add(containsWhereTerms);
            }

            // The filter applies only if CompanyId equals Guid.ToString() of one of the user's
            // replicated databases, which is lowercase hyphenated text, so an upper-case id is
            // ignored.
            if (!string.IsNullOrEmpty(dto.CompanyId) && companies.Where(c => c._Id.ToString() == dto.CompanyId).Any())
            {
                mainWhereTerms.Add(IndexedSQLColumns.CompanyId, ComparisonOperator.Equals, dto.CompanyId);
            }
        }

        /// <summary>
        /// Reads the inbox id linked to the logged-in user and returns Guid.Empty when there is no
        /// link row.
        /// </summary>
        private Guid GetInboxIdOfCurrentUser(Transaction transaction)
        {
            var loggedInUser = SQL.Security.User.Select_CurrentUser(transaction)._Id;
            Guid inboxId = Guid.Empty;
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", loggedInUser);
                // TOP 1 without ORDER BY means that if the user has several link rows, which one
                // is returned is not specified.
                using (Reader reader = command.ExecuteQuery("SELECT TOP 1 Inbox_Id FROM [Common].[Inbox↔User] WHERE User_Id = @_Id"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        inboxId = reader.GetGuid(0);
                    }
                }
            }

            return inboxId;
        }

        /// <summary>
        /// Returns the inbox that links the given item, or Guid.Empty when the item is not in any
        /// inbox.
        /// </summary>
        private Guid GetInboxIdByInboxItemId(Transaction transaction, Guid inboxItemId)
        {
            Guid inboxId = Guid.Empty;
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", inboxItemId);
                using (Reader reader = command.ExecuteQuery("SELECT TOP 1 Inbox_Id FROM [Common].[Inbox↔InboxItem] WHERE InboxItem_Id = @_Id"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        inboxId = reader.GetGuid(0);
                    }
                }
            }

            return inboxId;
        }

        #endregion
    }
}
