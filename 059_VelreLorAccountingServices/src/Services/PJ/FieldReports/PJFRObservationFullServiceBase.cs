/*
 * Provides the read, save and remove logic shared by the field report observation services,
 * generic over the full form, the save form, the entity and its single-index key. Subclasses
 * supply only the by-report entity query and the conversion to full form, and they override the
 * contact read and save hooks when their kind has contacts. Keys are built and read by reflection
 * on the key type's one property, and the report index by reflection on the entity. Every save or
 * single remove ends by updating the owning report's timestamp. Removing a list can skip that
 * update when the report itself is being deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;

namespace VelreLor.AccountingServices.Services.PJ.FieldReports
{
    /// <summary>
    /// What every field report observation service does: read the observations of a report, save and remove one
    /// after its validator, and stamp the report, so a caller holding an older report stamp is refused next time.
    /// The observation's contacts are document contact rows keyed by the observation's index.
    /// </summary>
    public abstract class PJFRObservationFullServiceBase<TFull, TSave, TEntity, TKey>
        where TEntity : EntityBaseNotesAndAttachments<TKey>
        where TSave : PJFRObservationBase<TEntity, TKey>
        where TFull : PJFRObservationBase<TEntity, TKey>
        where TKey : new()
    {
        /// <summary>
        /// The key type must have exactly one public property; otherwise Single throws. Because
        /// this runs in a static initializer, the failure surfaces as a TypeInitializationException
        /// the first time the closed generic type is used. The property must hold a double, since
        /// Key and IndexOf cast through it.
        /// </summary>
        private static readonly PropertyInfo KeyIndexProperty = typeof(TKey).GetProperties().Single();
        /// <summary>
        /// Looked up by name, so every entity type must expose a public Field_Report_Index of type
        /// double; Save writes it and FieldReportIndexOf reads it.
        /// </summary>
        private static readonly PropertyInfo FieldReportIndexProperty = typeof(TEntity).GetProperty("Field_Report_Index");

        protected readonly IEnhancedRepository<TEntity, TKey> Repository;
        protected readonly IPJFRObservationServiceValidator<TEntity, TKey, TSave> Validator;
        protected readonly IPJFRFieldReportRepository FieldReportRepository;
        protected readonly IPJFRFieldReportParentContextRepository ParentContextRepository;
        protected readonly IPJDocumentContactRepository DocumentContactRepository;
        protected readonly IABContactRepository ABContactRepository;

        /// <summary>
        /// Every dependency is required; a null one throws ArgumentNullException naming the
        /// parameter.
        /// </summary>
        protected PJFRObservationFullServiceBase(IEnhancedRepository<TEntity, TKey> repository, IPJFRObservationServiceValidator<TEntity, TKey, TSave> validator,
            IPJFRFieldReportRepository fieldReportRepository, IPJFRFieldReportParentContextRepository parentContextRepository,
            IPJDocumentContactRepository documentContactRepository, IABContactRepository abContactRepository)
        {
            Repository = repository ?? throw new ArgumentNullException(nameof(repository));
            Validator = validator ?? throw new ArgumentNullException(nameof(validator));
            FieldReportRepository = fieldReportRepository ?? throw new ArgumentNullException(nameof(fieldReportRepository));
            ParentContextRepository = parentContextRepository ?? throw new ArgumentNullException(nameof(parentContextRepository));
            DocumentContactRepository = documentContactRepository ?? throw new ArgumentNullException(nameof(documentContactRepository));
            ABContactRepository = abContactRepository ?? throw new ArgumentNullException(nameof(abContactRepository));
        }

        /// <summary>The observations of one field report.</summary>
        protected abstract IEnumerable<TEntity> GetEntities(double fieldReportIndex);

        /// <summary>The stored observation with its contacts.</summary>
        protected abstract TFull ToFull(TEntity entity);

        /// <summary>The observation's document contact rows; most observations have none.</summary>
        protected virtual IEnumerable<PJDocumentContact> GetContacts(double observationIndex)
        {
            return Enumerable.Empty<PJDocumentContact>();
        }

        /// <summary>Writes the save's contacts for the saved observation; most observations have none.</summary>
        protected virtual void SaveContacts(TSave fullEntity, double observationIndex)
        {
        }

        public PJFObservationList<TFull> GetListByFieldReport(PJFObservationListDTO observationListDTO)
        {
            // The request is validated before any read.
            Validator.ValidateGetList(observationListDTO);
            IEnumerable<TEntity> entities = GetEntities(observationListDTO.frid);
            // SortField is matched case-insensitively against the entity's public properties; for
            // example, "field_report_index" matches Field_Report_Index. An unknown name is ignored
            // and the repository's order is kept. OrderBy compares the boxed values with the
            // default comparer, so the property's type must be comparable.
            if (!string.IsNullOrEmpty(observationListDTO.SortField))
            {
                var sortProperty = typeof(TEntity).GetProperty(observationListDTO.SortField, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (sortProperty != null)
                {
                    entities = entities.OrderBy(e => sortProperty.GetValue(e));
                }
            }
            // TotalRowCount is the size of the whole list, since nothing is paged here.
            var list = entities.Select(ToFullWithContext).ToList();
            return new PJFObservationList<TFull> { List = list, TotalRowCount = list.Count };
        }

        protected TFull GetByIndex(double index)
        {
            // The key built from the bare index is validated, and a missing row comes back as
            // null.
            var key = Key(index);
            Validator.ValidateGet(key);
            return ToFullWithContext(Repository.Get(key));
        }

        public void Remove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            Validator.ValidateRemove(observationDeleteDTO);
            // Read before removal so that its report index can still be found for the stamp
            // afterwards.
            var entity = Repository.Get(Key(observationDeleteDTO.ObservationIndex));
            RemoveOne(observationDeleteDTO.ObservationIndex);
            StampFieldReport(FieldReportIndexOf(entity));
        }

        /// <summary>
        /// Removes the observations and their contacts; unless the report itself goes too, its stamp moves on.
        /// </summary>
        public void RemoveList(IEnumerable<double> indexList, bool deletingFieldReport)
        {
            var fieldReportIndexes = new HashSet<double>();
            // A null list removes nothing, and indexes with no stored row are skipped.
            foreach (var index in indexList ?? Enumerable.Empty<double>())
            {
                var entity = Repository.Get(Key(index));
                if (entity == null) continue;
                // The set keeps each report once: removing observations 5 and 6 of report 2 stamps
                // report 2 a single time.
                fieldReportIndexes.Add(FieldReportIndexOf(entity));
                RemoveOne(index);
            }
            // When the report itself is being removed, no stamp is written to it.
            if (!deletingFieldReport)
            {
                foreach (var fieldReportIndex in fieldReportIndexes)
                {
                    StampFieldReport(fieldReportIndex);
                }
            }
        }

        public TFull Save(TSave fullEntity)
        {
            // The save counts as new when there is no entity or its index is 0; an index of 17
            // takes the update path.
            return Save(fullEntity, fullEntity?.Entity == null || IndexOf(fullEntity.Entity) == 0);
        }

        public TFull Save(TSave fullEntity, bool isNewObservation)
        {
            Validator.ValidateSave(fullEntity);
            var entity = fullEntity.Entity;
            // The report index comes from the parent context and overwrites whatever the entity
            // held.
            var fieldReportIndex = fullEntity.FieldReportParentContext.Field_Report_Index;
            FieldReportIndexProperty.SetValue(entity, fieldReportIndex);
            entity.DateTimeStamp = DateTime.Now;
            if (isNewObservation)
            {
                Repository.Add(entity);
            }
            else
            {
                // On update, the Exists check on the entity's key runs before Update.
                Validator.Exists(Key(IndexOf(entity)));
                Repository.Update(entity);
            }
            // The index is read after Add or Update, so the contact rows use whatever index the
            // entity holds at that point.
            SaveContacts(fullEntity, IndexOf(entity));
            StampFieldReport(fieldReportIndex);
            // Re-read so that the result reflects the stored row; if the read finds nothing, the
            // in-memory entity is used instead.
            return ToFullWithContext(Repository.Get(Key(IndexOf(entity))) ?? entity);
        }

        /// <summary>
        /// The contact of the given use among the observation's document contacts, with its address book record.
        /// </summary>
        protected PJContact Contact(IEnumerable<PJDocumentContact> documentContacts, PJDocumentContactUsage usage)
        {
            // The first contact of the given use wins; a null list or no match gives null.
            return Contact(documentContacts?.FirstOrDefault(c => c.Contact_Usage == (short)usage));
        }

        protected PJContact Contact(PJDocumentContact documentContact)
        {
            // A row without a contact id yields no contact. Otherwise the address book record is
            // looked up by that id and attached as the lookup returns it.
            if (documentContact == null || string.IsNullOrEmpty(documentContact.Contact_ID)) return null;
            return new PJContact
            {
                PJDocumentContact = documentContact,
                ABContact = ABContactRepository.Get(new ABContactKey { Contact_ID = documentContact.Contact_ID })
            };
        }

        /// <summary>
        /// Replaces the observation's contact of this use: the old row goes, a new one names the contact.
        /// </summary>
        protected void SaveContact(IEnumerable<PJDocumentContact> current, PJDocumentContactUsage usage, string contactId, PJDocumentType documentType,
            double observationIndex, double fieldReportIndex, Action<PJDocumentContact> setObservationKey)
        {
            var existing = current?.FirstOrDefault(c => c.Contact_Usage == (short)usage);
            // An unchanged id leaves the stored row alone.
            if (existing != null && existing.Contact_ID == contactId) return;
            if (existing != null)
            {
                DocumentContactRepository.Remove(existing.PrimaryKey);
            }
            // A null or empty id stops after the old row is removed, which clears the use. For
            // example, with "A" stored and "B" given, A's row is removed and a new row naming B is
            // added with Display_Sequence 1.
            if (string.IsNullOrEmpty(contactId)) return;
            var contact = new PJDocumentContact
            {
                Document_Index = observationIndex,
                Contact_Usage = (short)usage,
                Display_Sequence = 1,
                Contact_ID = contactId,
                Document_Type = (short)documentType,
                FR_Key_Index = fieldReportIndex
            };
            // The subclass links the row to its observation kind before it is added.
            setObservationKey(contact);
            DocumentContactRepository.Add(contact);
        }

        protected static TKey Key(double index)
        {
            var key = new TKey();
            // Sets the single key property, so 42 gives a key whose index is 42.
            KeyIndexProperty.SetValue(key, index);
            return key;
        }

        protected static double IndexOf(TEntity entity)
        {
            // Reads the same single key property from the entity's primary key.
            return (double)KeyIndexProperty.GetValue(entity.PrimaryKey);
        }

        private static double FieldReportIndexOf(TEntity entity)
        {
            return (double)FieldReportIndexProperty.GetValue(entity);
        }

        private void RemoveOne(double index)
        {
            // Contact rows are removed before the observation row. The list is materialized first
            // so that removals don't run while the contact query is still being enumerated.
            foreach (var contact in GetContacts(index).Where(c => c != null).ToList())
            {
                DocumentContactRepository.Remove(contact.PrimaryKey);
            }
            Repository.Remove(Key(index));
        }

        private TFull ToFullWithContext(TEntity entity)
        {
            // Returns null for a null entity, which is how missing rows reach callers.
            if (entity == null) return null;
            var full = ToFull(entity);
            // The parent context is read by the entity's own report index, not by an index the
            // caller passed.
            full.FieldReportParentContext = ParentContextRepository.Get(new PJFRFieldReportParentContextKey { Field_Report_Index = FieldReportIndexOf(entity) });
            return full;
        }

        private void StampFieldReport(double fieldReportIndex)
        {
            var fieldReport = FieldReportRepository.Get(new PJFRFieldReportKey { Field_Report_Index = fieldReportIndex });
            // A missing report is left alone without an error.
            if (fieldReport == null) return;
            // Uses local time, matching the observation stamp that Save writes.
            fieldReport.DateTimeStamp = DateTime.Now;
            FieldReportRepository.Update(fieldReport);
        }
    }
}
