/*
 * Stores, links, searches and reads file attachments through the Sage SQL attachment tables. It
 * works against either the standard database or the global configuration database. Each public
 * method runs its work through the base class's ExecuteInTransaction, so one call's reads and
 * writes share a transaction and the lambda's return value becomes the method's result. Metadata
 * entries whose names start with sys- are treated as system entries, and UpdateMetadata keeps the
 * existing ones. The sys-thumbnail entry is hidden from listings but supplies the bytes for a
 * thumbnail download.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.DTO;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.SQL.Common;
using Sage.ALLAREL.dbo;
using Sage.BISQL;
using Sage.ALLAREL;
using DTOAttachmentSearchDTO = VelreLor.AccountingSQLRepositories.DTO;

namespace VelreLor.AccountingSQLRepositories
{
    public class AttachmentSQLRepository : SQLRepositoryBase, IAttachmentSQLRepository
    {
        /// <summary>
        /// GetAttachment and GetList strip this entry from the metadata they return, and
        /// DownloadAttachment reads its Binary when asThumbnail is true.
        /// </summary>
        private const string METADATA_THUMBNAIL = "sys-thumbnail";
        /// <summary>
        /// When useGlobalDatabase is true, the base connection is swapped for the global config
        /// connection, so every later call on this instance uses that database. Otherwise
        /// configGlobalConnection is not used.
        /// </summary>
        public AttachmentSQLRepository(ISQLConnection stdConnection, IConfigSQLConnection configGlobalConnection, bool useGlobalDatabase, IServer server) : base(stdConnection, server)
        {
            if (useGlobalDatabase)
            {
                ChangeConnection(configGlobalConnection);
            }
        }

        public AttachmentDTO UploadAttachment(Sage.SQL.Common.Attachment attachment)
        {
            // The returned DTO is built from the same attachment object that was just passed to
            // Upsert.
            return ExecuteInTransaction(transaction =>
            {
                Attachment.Upsert(transaction, attachment);
                return new AttachmentDTO(attachment);
            }
            );
        }

        public bool AssociateAttachment(Guid attachmentId, TableEnumeration table, string rowID)
        {
            return ExecuteInTransaction(transaction =>
            {
                // An unknown id returns false and creates no reference. Otherwise a reference to
                // the given table and row is added and true is returned.
                Sage.SQL.Common.Attachment attachment = Attachment.SelectOne_By_Id(transaction, attachmentId, false);
                if (attachment == null)
                {
                    return false;
                }
                attachment.CreateReference(transaction, table, rowID);
                return true;
            });
        }

        public bool RemoveAssociation(Guid attachmentId, TableEnumeration table, string rowId)
        {
            return ExecuteInTransaction(transaction =>
            {
                // A false result means no attachment has that id. It does not report whether the
                // given reference existed.
                Attachment attachment = Attachment.SelectOne_By_Id(transaction, attachmentId, false);
                if (attachment == null)
                {
                    return false;
                }
                attachment.DeleteReference(transaction, table, rowId);
                return true;
            });
        }

        public Attachment UpdateMetadata(Guid attachmentId, ICollection<MetaData> metadata)
        {
            return ExecuteInTransaction(transaction =>
            {
                // The MetaData subtable must be loaded with the attachment, because the merge
                // below reads and edits attachment.MetaData.
                Attachment.SubTable[] subTables = new Attachment.SubTable[] { new Attachment.SubTable("Common.Attachment.MetaData") };

                Attachment attachment = Attachment.SelectOne_By_Id(transaction, attachmentId, true, subTables);
                // An unknown id yields null and nothing is written.
                if (attachment == null)
                {
                    return null;
                }

                // Input and stored entries are matched by Name, giving three groups: stored names
                // missing from the input are removal candidates, names in both are updates, and
                // names only in the input are additions. For example, stored {a, sys-x, b} with
                // input {b, c} gives candidates {a, sys-x}, update {b} and addition {c}. The two
                // Where queries are deferred and only run in the loops below, after the removals.
                var attachmentExistingMetaData = attachment.MetaData.Values.Where(x => metadata.All(y => y.Name != x.Name)).ToList();
                var changedMetaData = metadata.Where(x => attachment.MetaData.Values.Any(y => y.Name == x.Name));
                var newMetaData = metadata.Where(x => attachment.MetaData.Values.All(y => y.Name != x.Name));

                // The loop runs once per candidate. Each pass removes the first remaining
                // candidate whose name does not start with sys- (ignoring case), so all non-system
                // candidates go and sys- entries stay. With candidates {a, sys-x}, pass 1 removes
                // a and pass 2 finds nothing, leaving sys-x.
                for (int iterator = attachmentExistingMetaData.Count; iterator > 0; iterator--)
                {
                    var metaData = attachmentExistingMetaData.FirstOrDefault(x => !x.Name.StartsWith("sys-", StringComparison.CurrentCultureIgnoreCase));
                    if (metaData != null)
                    {
                        attachment.MetaData.Remove(metaData);
                        attachmentExistingMetaData.Remove(metaData);
                    }
                }

                
                foreach (var item in changedMetaData)
                {
                    // An update only changes Text, and names starting with sys- are skipped, so
                    // stored system values are left as they were.
                    if (!item.Name.StartsWith("sys-", StringComparison.CurrentCultureIgnoreCase))
                    {
                        var metaData = attachment.MetaData.Values.FirstOrDefault(x => x.Name == item.Name);
                        if (metaData != null)
                        {
                            metaData.Text = item.Text;
                        }
                    }
                }

                // Every input name not already stored is added as given, including names that
                // start with sys-.
                foreach (var item in newMetaData)
                {
                    attachment.MetaData.Add(item);
                }

                // The merged attachment is written, and that same object, with its edited
                // MetaData, is returned.
                Attachment.Upsert(transaction, attachment);
                return attachment;
            });
        }

        /// <summary>
        /// Paging, sort and filter terms are built outside the transaction. A single query against
        /// AttachmentRepositorySearchView then returns one page along with the view's
        /// TotalRowCount. Skip and Take are passed on without any cap.
        /// </summary>
        public DTOAttachmentSearchDTO.AttachmentRepositorySearchDTO Search(DTOAttachmentSearchDTO.AttachmentSearchDTO attachmentSearchDTO)
        {
            DTOAttachmentSearchDTO.AttachmentRepositorySearchDTO returnVal = new DTOAttachmentSearchDTO.AttachmentRepositorySearchDTO();
            
            AttachmentRepositorySearchView.OrderByTerms orderBy = new AttachmentRepositorySearchView.OrderByTerms(attachmentSearchDTO.Skip, attachmentSearchDTO.Take);

            // SortOrder false means descending and true means ascending.
            string order = attachmentSearchDTO.SortOrder == false ? "DESC" : "ASC";

            if (attachmentSearchDTO.SortColumn.HasValue)
            {
                // The enum member's name is sent as the column name for the order-by.
                orderBy.Add(attachmentSearchDTO.SortColumn.Value.ToString(), order);
            }
            else
            {
                // With no sort column, the newest CreatedDate comes first.
                orderBy.Add(AttachmentRepositorySearchView.SQLColumns.CreatedDate, "DESC");
            }

            // build the where terms
            AttachmentRepositorySearchView.WhereTerms whereTerms = new AttachmentRepositorySearchView.WhereTerms();
            // Keyword terms are joined with OR, so a match in any one listed column qualifies the
            // row. The other groups use the WhereTerms default operator.
            var Keyword = new AttachmentRepositorySearchView.WhereTerms(DyadicOperator.Or);
            var Date = new AttachmentRepositorySearchView.WhereTerms();
            var Type = new AttachmentRepositorySearchView.WhereTerms();


            if (!string.IsNullOrEmpty(attachmentSearchDTO.Keyword))
            {
                foreach (int item in attachmentSearchDTO.VisibleColumns)
                {
                    // Each VisibleColumns integer is cast to an IndexedSQLColumns value, and the
                    // keyword is wrapped as %keyword% so LIKE finds it anywhere in the column.
                    AttachmentRepositorySearchView.IndexedSQLColumns ISQLC = (AttachmentRepositorySearchView.IndexedSQLColumns)item; 
                    Keyword.Add(ISQLC, ComparisonOperator.Like, FormattableString.Invariant($"%{attachmentSearchDTO.Keyword}%"));
                }
                whereTerms.Add(Keyword);
            }

            // The date group is always added. A missing FromDate or ToDate falls back to
            // SqlDateTime.MinValue or MaxValue, so an open end still produces a bound.
            if (attachmentSearchDTO.FromDate.HasValue)
            {
                Date.Add(AttachmentRepositorySearchView.IndexedSQLColumns.CreatedDate, ComparisonOperator.GreaterThanOrEqualTo, attachmentSearchDTO.FromDate);
            }
            else
            {
                Date.Add(AttachmentRepositorySearchView.IndexedSQLColumns.CreatedDate, ComparisonOperator.GreaterThanOrEqualTo, System.Data.SqlTypes.SqlDateTime.MinValue);
            }
                

            if (attachmentSearchDTO.ToDate.HasValue)
            {
                Date.Add(AttachmentRepositorySearchView.IndexedSQLColumns.CreatedDate, ComparisonOperator.LessThanOrEqualTo, attachmentSearchDTO.ToDate);
            }
            else
            {
                Date.Add(AttachmentRepositorySearchView.IndexedSQLColumns.CreatedDate, ComparisonOperator.LessThanOrEqualTo, System.Data.SqlTypes.SqlDateTime.MaxValue);
            }

            whereTerms.Add(Date);

            // Type must match sys_fileextension exactly. A null or empty Type adds no filter.
            if (!string.IsNullOrEmpty(attachmentSearchDTO.Type))
            {
                Type.Add(AttachmentRepositorySearchView.IndexedSQLColumns.sys_fileextension, ComparisonOperator.Equals, attachmentSearchDTO.Type);
                whereTerms.Add(Type);
            }

            return ExecuteInTransaction(transaction =>
            {
                AttachmentRepositorySearchView.EnhancedList ListSearchAttachment = AttachmentRepositorySearchView.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);

                // TotalRowCount is narrowed to int for the DTO.
                returnVal.TotalRecordCount = (int)ListSearchAttachment.TotalRowCount;
                returnVal.AttachmentList = new List<AttachmentDTO>();
                foreach (AttachmentRepositorySearchView attachment in ListSearchAttachment)
                {
                    AttachmentDTO attachmentsearchdto = new AttachmentDTO(attachment);
                    returnVal.AttachmentList.Add(attachmentsearchdto);
                }
                return returnVal;
            });
        }

        public AttachmentDTO GetAttachment(Guid id)
        {
            return ExecuteInTransaction(transaction =>
            {
                Attachment.SubTable[] subTables = new Attachment.SubTable[] { new Attachment.SubTable("Common.Attachment.MetaData") };

                AttachmentDTO attachment = new AttachmentDTO(Sage.SQL.Common.Attachment.SelectOne_By_Id(transaction, id, true, subTables));

                // The thumbnail entry is removed from the metadata the caller sees.
                attachment.Metadata = attachment.Metadata.Where(x => x.Name != METADATA_THUMBNAIL).ToList();

                // Each reference row for this id becomes an EntityReferenceDTO holding the
                // reference id as text and its table name.
                foreach (AttachmentReference reference in AttachmentReference.Select_By_AttachmentId(transaction, id))
                {
                    attachment.References.Add(new EntityReferenceDTO()
                    {
                        EntityId = reference.ReferenceId.ToString(),
                        EntityTable = reference.TableName
                    });
                }

                return attachment;
            });
        }

        public Attachment DownloadAttachment(Guid id, bool asThumbnail)
        {
            return ExecuteInTransaction(transaction =>
            {
                Attachment.SubTable[] subTables = new Attachment.SubTable[] { new Attachment.SubTable("Common.Attachment.MetaData") };

                Sage.SQL.Common.Attachment attachment = Sage.SQL.Common.Attachment.SelectOne_By_Id(transaction, id, true, subTables);

                // A missing attachment returns null. For a thumbnail, Contents comes from the
                // sys-thumbnail entry's Binary and stays as loaded if there is no such entry.
                // Otherwise the full contents are fetched with GetContents in the same
                // transaction.
                if (attachment != null)
                {
                    if (asThumbnail)
                    {
                        foreach (MetaData item in attachment.MetaData.Values)
                        {
                            if (item.Name == METADATA_THUMBNAIL)
                            {
                                attachment.Contents = item.Binary;
                            }
                        }
                    }
                    else
                    {
                        attachment.Contents = attachment.GetContents(transaction);
                    }
                }

                return attachment;
            });
        }

        public IEnumerable<AttachmentDTO> GetList(AttachmentListCriteriaDTO listCriteria)
        {
            return ExecuteInTransaction(transaction =>
            {
                // Attachments linked to one table row are paged with the criteria's Skip and Take,
                // and the thumbnail entry is removed from each DTO's metadata.
                var attachmentList = SQL_Common_Attachment_Extensions.SelectAttachmentList_ByEntityRowID(transaction, listCriteria.Table, listCriteria.RowId, listCriteria.Skip, listCriteria.Take);
                var returnList = new List<AttachmentDTO>();
                foreach (var attachment in attachmentList)
                {
                    var attachmentDTO = new AttachmentDTO(attachment);
                    attachmentDTO.Metadata = attachmentDTO.Metadata.Where(x => x.Name != METADATA_THUMBNAIL).ToList();
                    returnList.Add(attachmentDTO);
                }
                return returnList;
            }
            );
        }

        public long GetCount(AttachmentCountCriteriaDTO countCriteria)
        {
            return ExecuteInTransaction(transaction =>
            {
                // Counts attachments linked to the table and row that GetList pages through, with
                // no paging applied.
                return SQL_Common_Attachment_Extensions.GetAttachmentCount_ByEntityRowID(transaction, countCriteria.Table, countCriteria.RowId);
            });
        }
    }
}
