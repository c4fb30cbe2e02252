/*
 * Prepares a data model's query sources for saving and checks global database mappings against
 * connections and tenants. Field gathering fills in missing category ids and saves the sources.
 * Field syncing splits changed fields into new and existing ones, writes them through Repository,
 * and queues per-source change and approval flags. Name validation passes name-to-position maps to
 * a shared character check. Mapping validation resets and fills MappingFieldErrorType, and the
 * tenant check only appends to it, so the connection check must run first or it discards the
 * tenant error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;

namespace MelsaLor.Logic
{
    public partial class DataModelLogic : BusinessLogicBase, IDataModelLogic
    {
        /// <summary>
        /// Returns the fields of every query source in the model. It also gives each source that
        /// has a category name but no category id the id of a category found or created for the
        /// model's tenant.
        /// </summary>
        private List<QuerySourceField> CollectQuerySourceFields(DataModel dataModel)
        {
            var fields = new List<QuerySourceField>();

            foreach (var qs in dataModel.QuerySources)
            {
                fields.AddRange(GetFieldsOfSource(qs));

                if (qs.DataSourceCategoryId == null && !string.IsNullOrEmpty(qs.DataSourceCategoryName))
                {
                    qs.DataSourceCategoryId = (GetOrCreateCategory(dataModel.TenantId, qs.DataSourceCategoryName)).Id;
                }
            }

            // All sources are saved here, whether or not their category id changed above.
            Repository.UpdateQuerySources(dataModel.QuerySources, true);

            return fields;
        }

        private List<QuerySourceField> SyncQuerySources(List<QuerySource> querySources)
        {
            List<QuerySource> statusUpdates = new List<QuerySource>();
            // A null list is treated as empty. The method then queues no status entries and
            // returns an empty list.
            querySources = querySources ?? new List<QuerySource>();
            var allFields = querySources.SelectMany(qs => qs.QuerySourceFields).ToList();
            // Both links between fields and sources are cut before saving. Afterwards each
            // source's QuerySourceFields is null, so callers must use the returned list or
            // allFields instead.
            allFields.ForEach(f => f.QuerySource = null);
            querySources.ForEach(qs => qs.QuerySourceFields = null);

            var fieldsPhysicallyUpdate = allFields.Where(f => f.HasPhysicalChange).ToList();
            // Despite its name, this keeps the changed fields whose Status is not PhysicalChanged.
            // They are saved again at the end of the method.
            var fieldsNotPhysicallyChanged = fieldsPhysicallyUpdate.Where(f => f.Status != QuerySourceStatus.PhysicalChanged).ToList();

            #region QuerySourceChanged

            if (fieldsPhysicallyUpdate.Any())
            {
                // Every status entry takes its Id from the first field in the list. The caller
                // passes one source at a time, so all fields share its QuerySourceId.
                var statusUpdate = new QuerySource()
                {
                    Id = fieldsPhysicallyUpdate.First().QuerySourceId
                };

                // The source is flagged 1 if any changed field is unapproved; a field's change
                // (name and database name included) is approved as a whole.
                var qsIsChanged = fieldsPhysicallyUpdate.Any(f => !f.Approved) ? 1 : 0;

                // The Any() guard never holds inside this block, so Approval is always the inverse
                // of PhysicalChange. For example, fields with Approved true and false give
                // PhysicalChange 1 and Approval 0.
                var qsIsApproved = ((!fieldsPhysicallyUpdate.Any()) || fieldsPhysicallyUpdate.All(f => f.Approved)) ? 1 : 0;

                statusUpdate.PhysicalChange = qsIsChanged;
                statusUpdate.Approval = qsIsApproved;
                // Several entries with the same Id can be added to statusUpdates. The order they are added
                // in is the order they are passed to UpdateChangeStatusOfQuerySource.
                statusUpdates.Add(statusUpdate);
            }

            // Uses the same filter as fieldsNotPhysicallyChanged. Example: one changed field A,
            // unapproved, new, Status PhysicalChanged, and one changed field B, approved, not new.
            // The queued entries so far are (1,0) and then (0,1) from B, and the new-field block
            // below adds (1,0).
            var fieldsExceptPhysicallyUpdate = fieldsPhysicallyUpdate.Where(f => f.Status != QuerySourceStatus.PhysicalChanged).ToList();
            if (fieldsExceptPhysicallyUpdate.Any())
            {
                if (fieldsExceptPhysicallyUpdate.All(f => f.Approved))
                {
                    var statusUpdate = new QuerySource()
                    {
                        Id = fieldsExceptPhysicallyUpdate.First().QuerySourceId,
                        PhysicalChange = 0,
                        Approval = 1
                    };

                    statusUpdates.Add(statusUpdate);
                }
                else
                {
                    var statusUpdate = new QuerySource()
                    {
                        Id = fieldsExceptPhysicallyUpdate.First().QuerySourceId,
                        PhysicalChange = 1,
                        Approval = 0
                    };

                    statusUpdates.Add(statusUpdate);
                }
            }

            // A new field marks the source as changed and unapproved. With no new fields, the
            // entry reports no change and approval.
            var newlyAddedFieldsQuery = fieldsPhysicallyUpdate.Where(f => f.IsNewAdded).ToList();
            if (fieldsPhysicallyUpdate.Any())
            {
                if (newlyAddedFieldsQuery.Any())
                {
                    var statusUpdate = new QuerySource()
                    {
                        Id = fieldsPhysicallyUpdate.First().QuerySourceId,
                        PhysicalChange = 1,
                        Approval = 0
                    };

                    statusUpdates.Add(statusUpdate);
                }
                else
                {
                    var statusUpdate = new QuerySource()
                    {
                        Id = fieldsPhysicallyUpdate.First().QuerySourceId,
                        PhysicalChange = 0,
                        Approval = 1
                    };

                    statusUpdates.Add(statusUpdate);
                }
            }

            #endregion QuerySourceChanged

            // Looks at approved fields from all sources, not only the changed ones. If every one
            // of them is deleted, the source is flagged as changed and unapproved.
            var fieldsInDb = allFields.Where(f => f.Approved).ToList();
            if (fieldsInDb.Count > 0 && fieldsInDb.All(f => f.Deleted))
            {
                QuerySource statusUpdate = new QuerySource()
                {
                    Id = fieldsInDb.First().QuerySourceId,
                    PhysicalChange = 1,
                    Approval = 0
                };
                statusUpdates.Add(statusUpdate);
            }

            // New fields are inserted. Changed existing fields go to the update call below.
            var fieldsInAdded = fieldsPhysicallyUpdate.Where(f => f.IsNewAdded).ToList();
            Repository.AddQuerySourceFields(fieldsInAdded);


            var fieldsInDbUpdate = fieldsPhysicallyUpdate.Where(f => !f.IsNewAdded).ToList();
            Repository.UpdateQuerySourceField(fieldsInDbUpdate, false);
            // A changed field that is not new and whose Status is not PhysicalChanged is in both
            // lists, so it is passed to both update calls.
            Repository.UpdateQuerySourceField(fieldsNotPhysicallyChanged, false);

            Repository.UpdateChangeStatusOfQuerySource(statusUpdates);

            // Returns every field with a physical change: new and existing, approved or not.
            return fieldsPhysicallyUpdate;
        }

        /// <summary>
        /// Each map goes from a name to a label giving its position. For example, the second field
        /// of the first source is labelled "[0]QuerySourceField[1]".
        /// </summary>
        private void ValidateQuerySourceNames(DataModel dataModel)
        {
            // ToDictionary throws if two entries share a name or a name is null. Two sources, or
            // two fields across all sources, with the same name stop validation with an exception.
            ValidateFieldContainsInvalidCharacter(dataModel.QuerySources.Select((s, i) => new { Name = s.Name, Index = "QuerySourceName[" + i + "]" }).ToDictionary(x => x.Name, x => x.Index), Messages.QuerySourceContainsSpecialCharacter);

            ValidateFieldContainsInvalidCharacter(dataModel.QuerySources.SelectMany((qs, qsIndex) => qs.QuerySourceFields.Select((f, fIndex) => new { Name = f.Alias, Index = "[" + qsIndex + "]QuerySourceField[" + fIndex + "]" })).ToDictionary(x => x.Name, x => x.Index), "");

            ValidateFieldContainsInvalidCharacter(dataModel.QuerySources.SelectMany((qs, qsIndex) => qs.TransformFields.Select((f, fIndex) => new { Name = f.Alias, Index = "[" + qsIndex + "]TransformField[" + fIndex + "]" })).ToDictionary(x => x.Name, x => x.Index), "");
        }

        /// <summary>
        /// Records in the mapping every way its database name, server type and object names fail to
        /// match the shared or dedicated connections.
        /// </summary>
        private void ValidateDatabaseMapping(GlobalDatabaseMapping mapping, List<Connection> connections)
        {
            // With no connection list, only ErrorType is set. MappingFieldErrorType keeps whatever
            // value it had.
            if (connections == null)
            {
                mapping.ErrorType = DatabaseMappingErrorType.DaleteConnection;
                return;
            }

            // A connection with a null config mode counts as shared, if its tenant selection is
            // null or AllTenants. It never counts as dedicated.
            var sharedConnections = connections.Where(c => (c.ConnectionConfigMode == null || c.ConnectionConfigMode == ConfigMode.Share) && (c.TenantSelectionType == null || c.TenantSelectionType == TenantSelectionType.AllTenants)).ToList();
            var dedicatedConnections = connections.Where(c => c.ConnectionConfigMode == ConfigMode.Dedicated).ToList();

            // Replaces any errors already on the mapping, including one added by
            // ValidateMappingTenants.
            mapping.MappingFieldErrorType = new List<DatabaseMappingErrorType>();
            if (!sharedConnections.Any(c => String.Compare(mapping.DatabaseName, c.Name, StringComparison.OrdinalIgnoreCase) == 0))
            {
                mapping.MappingFieldErrorType.Add(DatabaseMappingErrorType.DatabaseNotFoundInCommonPool);
            }
            // Guid.Parse throws if ServerTypeId is null or not a Guid. The same parse runs again
            // for the dedicated connections below.
            if (!sharedConnections.Any(c => Guid.Parse(mapping.ServerTypeId) == c.ServerTypeId))
            {
                mapping.MappingFieldErrorType.Add(DatabaseMappingErrorType.ServerTypeDoesNotMatchDatabaseType);
            }

            // Found only when the database-name check above passed, since both match names
            // ignoring case.
            var sharedConnection = sharedConnections.FirstOrDefault(c => c.Name.Equals(mapping.DatabaseName, StringComparison.OrdinalIgnoreCase));

            if (sharedConnection != null)
            {
                if (mapping.Type == (int)DatabaseMappingType.CustomerCloud)
                {
                    // CustomerCloud mappings load the shared connection's remote schema. The other
                    // query source name must then match a source name exactly, case included.
                    var remoteSchema = connectionLogic.GetRemoteSchema(sharedConnection.ServerTypeId, sharedConnection.ConnectionString);

                    var otherQuerySource = remoteSchema.QuerySources.FirstOrDefault(q => String.CompareOrdinal(q.Name, mapping.OtherQSName) == 0);

                    if (otherQuerySource == null)
                    {
                        mapping.MappingFieldErrorType.Add(DatabaseMappingErrorType.OtherQSDoesNotExist);
                    }
                }

                if (mapping.Type == (int)DatabaseMappingType.PublicCloud)
                {
                    // FromObject is compared case-sensitively, while DatabaseName was matched
                    // ignoring case. DatabaseName "sales" finds connection "Sales", but FromObject
                    // "sales" still adds InvalidFromObject.
                    if (!mapping.FromObject.Equals(sharedConnection.Name))
                    {
                        mapping.MappingFieldErrorType.Add(DatabaseMappingErrorType.InvalidFromObject);
                    }
                }
            }
            // The dedicated checks run whatever the shared checks found. A database found only in
            // the shared pool still gets CustomerDatabaseNotFound.
            if (!dedicatedConnections.Any(c => String.Compare(mapping.DatabaseName, c.Name, StringComparison.OrdinalIgnoreCase) == 0))
            {
                mapping.MappingFieldErrorType.Add(DatabaseMappingErrorType.CustomerDatabaseNotFound);
            }

            if (!dedicatedConnections.Any(c => Guid.Parse(mapping.ServerTypeId) == c.ServerTypeId))
            {
                mapping.MappingFieldErrorType.Add(DatabaseMappingErrorType.CustomerServerTypeDoesNotMatchDatabaseType);
            }
        }

        /// <summary>
        /// Adds NoTenantFound when the mapping's tenant ids match none of the given tenants. An
        /// empty id list, or an empty tenant list, also adds it.
        /// </summary>
        private void ValidateMappingTenants(GlobalDatabaseMapping mapping, List<Tenants> tenants)
        {
            if (mapping.Tenants != null)
            {
                if (!tenants.Any(tenant => mapping.Tenants.Contains(tenant.Id)))
                {
                    if (mapping.MappingFieldErrorType == null)
                    {
                        mapping.MappingFieldErrorType = new List<DatabaseMappingErrorType>();
                    }
                    mapping.MappingFieldErrorType.Add(DatabaseMappingErrorType.NoTenantFound);
                }
            }
            // This runs after the tenant check, so an explicit selection is still checked before
            // it is cleared to an empty list.
            if (mapping.SelectAllTenants)
            {
                mapping.Tenants = new List<Guid>();
            }
        }
    }
}
