/*
 * Reads, writes and deletes document contact records in the DOCUMENT.PJD record file through
 * GenericRecord objects, building a new record object in each call and converting fields through a
 * lazily created data mapper. The constructors or OpenSession set the data folder and file number
 * that every method reads. While the file number is 0, Get, Add, Remove and Update quietly do
 * nothing or return null, GetFieldLength returns 0, one bulk removal returns, and the other
 * lookups and removals throw NotImplementedException. Lookups seed a search record, fetch on key 0
 * (key 77 for one field-report scan) and walk forward with FetchNext while the fetched fields
 * still equal the search values. Update writes only when the caller's DateTimeStamp still matches
 * the stored one.
 */
#region using statements

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

#endregion

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository for PJDocumentContact records keyed by PJDocumentContactKey; the base-class
    /// fields _fileNum and _dataFolder, set by the constructors or OpenSession, are read by every
    /// method below.
    /// </summary>
    public class PJDocumentContactRepository : RepositoryBase<PJDocumentContact, PJDocumentContactKey>,
        IPJDocumentContactRepository
    {
        /// <summary>
        /// Stamped on entities returned by Get and by the single-record, event, material and
        /// visitor lookups, and returned by QualifiedName, so an entity carries the name of the
        /// repository that produced it.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDocumentContactRepository";
        /// <summary>
        /// Record number passed to every GenericRecord created here, alongside the file number and
        /// data folder.
        /// </summary>
        private const int RecordNum = 11;

        /// <summary>
        /// Backing field for the DataMapper property; stays null until the first record operation
        /// creates it.
        /// </summary>
        private PJDocumentContactDataMapper _dataMapper;

        /// <summary>
        /// Maps entity property names to caption text for GetHumanReadableDescription; the default
        /// string comparer is case-sensitive, so any other spelling of a name gets null back.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            {"Document_Index", "Document Index"},
            {"Contact_Usage", "Contact Usage"},
            {"Display_Sequence", "Display Sequence"},
            {"Contact_ID", "Contact ID"},
            {"Job_Index", "Job Index"},
            {"Document_Type", "Document Type"},
            {"Transmittal_Index", "Transmittal Index"},
            {"RFI_Index", "RFI Index"},
            {"Submittal_Index", "Submittal Index"},
            {"Meeting_Minutes_Index", "Meeting Minutes Index"},
            {"Meeting_Minutes_Item_Index", "Meeting Minutes Item Indx"},
            {"Meeting_Minutes_Attendee_Index", "Meeting Minuts Attnd Indx"},
            {"Drawing_Index", "Drawing Index"},
            {"Correspondence_ID", "Correspondence ID"},
            {"Change_Request_Index", "Change Request Index"},
            {"Change_Request_Detail_Index", "Change Request Detl Index"},
            {"Change_Order_Index", "Change Order Index"},
            {"Commitment_CO_Index", "Commitment CO Index"},
            {"Commitment_CO_Detail_Index", "Commitment CO Detail Indx"},
            {"FR_Key_Index", "FR Key Index"},
            {"Equipment_Key_Index", "Equipment Key Index"},
            {"Event_Key_Index", "Event Key Index"},
            {"Extra_Key_Index", "Extra Key Index"},
            {"Labor_Key_Index", "Labor Key Index"},
            {"Material_Key_Index", "Material Key Index"},
            {"FR_SUB_Key_Index", "FR SUB Key Index"},
            {"Visitor_Key_Index", "Visitor Key Index"},
            {"Work_Act_Key_Index", "Work Act Key Index"},
            {"Operator_Stamp", "Operator Stamp"},
            {"Row_ID", "Row ID"},
            {"Row_Version", "Row Version"}
        };

        /// <summary>
        /// Sets no data folder or file number here; call OpenSession before using the record
        /// methods.
        /// </summary>
        public PJDocumentContactRepository()
        {
        }

        /// <summary>
        /// Opens a session on the connection's data folder path with the file number it reports for
        /// DOCUMENT.PJD; a null connection fails on the first member access rather than with
        /// ArgumentNullException.
        /// </summary>
        public PJDocumentContactRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD", 0));
        }

        /// <summary>
        /// Uses an already built data folder instead of creating one; both arguments are required,
        /// and the file number is looked up before the folder is checked, so a null folder throws
        /// only after that lookup has run.
        /// </summary>
        public PJDocumentContactRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }

            _fileNum = connect.GetFileNum("DOCUMENT.PJD", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        /// <summary>
        /// Builds a DataFolder in independent cursor mode over the given path and keeps the file
        /// number; passing 0 as the file number leaves the repository in the state where CRUD calls
        /// do nothing and most queries throw.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.IndependentCursor, "", "");
            _fileNum = fileNum;
        }

        /// <summary>
        /// Reads one record by exact match of its primary key on key 0; returns null when the file
        /// number is 0 or no record matches, otherwise the fetched entity tagged with QName.
        /// </summary>
        public override PJDocumentContact Get(PJDocumentContactKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJDocumentContact> rec =
                    new GenericRecord<PJDocumentContact>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {
                        Data = new PJDocumentContact
                        {
                            PrimaryKey = key
                        }
                    };

                if (rec.FetchEQ(0))
                {
                    rec.Data.RepositoryQualifiedName = QName;
                    return rec.Data;
                }
            }

            return null;
        }

        /// <summary>
        /// Inserts the entity, then reads it back by key 0 as a check; if the read-back finds
        /// nothing, DataException is thrown even though Insert returned. Does nothing when the file
        /// number is 0.
        /// </summary>
        public override void Add(PJDocumentContact entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJDocumentContact> rec =
                    new GenericRecord<PJDocumentContact>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {
                        Data = entity
                    };

                rec.Insert();
                if (!rec.FetchEQ(0))
                {
                    throw new DataException(string.Format("Data Conflict: {0} could not be added.", "PJDocumentContact"));
                }
            }
        }

        /// <summary>
        /// Deletes the record with the given key if it exists; a missing key and a zero file number
        /// are both silent no-ops.
        /// </summary>
        public override void Remove(PJDocumentContactKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJDocumentContact> rec =
                    new GenericRecord<PJDocumentContact>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {
                        Data = new PJDocumentContact
                        {
                            PrimaryKey = key
                        }
                    };
                // Uses the flagged fetch, the same form Update and the bulk removals use before
                // changing a record.
                if (rec.FetchEQ(0, true))
                {
                    rec.Delete();
                }
            }
        }

        /// <summary>
        /// Reads the stored record by primary key and overwrites it only if its DateTimeStamp
        /// equals the one on the caller's entity. Example: if the stored stamp no longer equals the
        /// stamp the caller loaded, DataConflictWithObjectException is thrown carrying the stored
        /// version, and nothing is written.
        /// </summary>
        public override void Update(PJDocumentContact entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJDocumentContact> rec =
                    new GenericRecord<PJDocumentContact>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {
                        Data = new PJDocumentContact
                        {
                            PrimaryKey = entity.PrimaryKey
                        }
                    };

                if (rec.FetchEQ(0, true))
                {
                    // Any difference between the stored stamp and the caller's is treated as a
                    // concurrent change.
                    if (rec.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        rec.Data = entity;
                        rec.Update();
                        // Reads the written record back by key 0 after the write.
                        rec.FetchEQ(0);
                    }
                    else
                    {
                        // UnlockAllRecords is called before throwing so the conflict path does not
                        // keep locks taken through this record object.
                        rec.UnlockAllRecords();
                        throw new DataConflictWithObjectException(
                            string.Format("Data Conflict:  {0} has changed.", "PJDocumentContact"), rec.Data);
                    }
                }
                else
                {
                    // A record that no longer exists is also reported as a conflict, with null as
                    // the attached object, which lets callers tell a deleted record from a changed
                    // one.
                    throw new DataConflictWithObjectException(
                        string.Format("Data Conflict:  {0} has changed.", "PJDocumentContact"), null);
                }
            }
        }

        /// <summary>
        /// Returns the stored length of the field behind a property name, or 0 when the file number
        /// is 0 or any step fails, such as a property with no field mapping; exceptions are
        /// swallowed, so 0 is the only failure signal.
        /// </summary>
        public UInt16 GetFieldLength<PJDocumentContact>(string propertyName)
        {
            UInt16 len = 0;

            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<PJDocumentContact> rec =
                        new GenericRecord<PJDocumentContact>(_fileNum, _dataFolder, RecordNum, DataMapper);

                    // Translates the property name to the file's field name, then the field name
                    // to its number in the record dictionary, whose field definition holds the
                    // length.
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fn = rec.Dictionary.GetFieldNum(fieldName);
                    len = (UInt16) rec.Dictionary.GetFieldDef(fn).FieldLength;
                }
                catch (Exception)
                {
                }
            }

            return len;
        }

        /// <summary>
        /// Returns caption text for a property name, or null for names not in the dictionary; a
        /// null name throws, since a dictionary cannot look up a null key.
        /// </summary>
        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string output;
            // TryGetValue leaves output null when the name is missing, and that null is what is
            // returned.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out output);
            return output;
        }

        /// <summary>
        /// Prepares a new entity for Add by tagging it with this repository's name and marking it
        /// Added; the file is not touched.
        /// </summary>
        public override void Initialize(PJDocumentContact entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Added;
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        /// <summary>
        /// Created on first use and reused for every GenericRecord this repository builds.
        /// </summary>
        private PJDocumentContactDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PJDocumentContactDataMapper()); }
        }

        /// <summary>
        /// Finds the first contact whose Equipment_Key_Index and Document_Index both equal the
        /// given value; throws NotImplementedException when the file number is 0 and returns null
        /// when no record matches.
        /// </summary>
        public PJDocumentContact GetContactByEquipmentIndex(double equipmentIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDocumentContact
                {
                    Equipment_Key_Index = equipmentIndex,
                    Document_Index = equipmentIndex
                }
            };

            // FetchGE lands on the first record at or after the search values on key 0, which may
            // belong to another index, so both fields are compared before the record is accepted.
            // Example: searching 42 when the nearest record holds 43 fails the check and returns
            // null.
            if (rec.FetchGE(0))
            {
                if (rec.Data.Equipment_Key_Index.Equals(equipmentIndex))
                {
                    if (rec.Data.Document_Index.Equals(equipmentIndex))
                    {
                        rec.Data.RepositoryQualifiedName = QName;
                        return rec.Data;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same lookup as GetContactByEquipmentIndex, using Extra_Key_Index: only the first record
        /// at or after the value on key 0 is examined.
        /// </summary>
        public PJDocumentContact GetContactByExtraIndex(double extraIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDocumentContact
                {
                    Extra_Key_Index = extraIndex,
                    Document_Index = extraIndex
                }
            };

            if (rec.FetchGE(0))
            {
                if (rec.Data.Extra_Key_Index.Equals(extraIndex))
                {
                    if (rec.Data.Document_Index.Equals(extraIndex))
                    {
                        rec.Data.RepositoryQualifiedName = QName;
                        return rec.Data;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Seeds FR_Key_Index and Document_Index with the same value and accepts the first record
        /// at or after it on key 0 only if both fields equal it; the checks run in the opposite
        /// order to the sibling lookups, with the same result.
        /// </summary>
        public PJDocumentContact GetContactByFRID(double fieldReportIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                    _dataFolder, RecordNum, DataMapper)
            { Data = new PJDocumentContact { FR_Key_Index = fieldReportIndex, Document_Index = fieldReportIndex } };

            if (rec.FetchGE(0))
            {
                if (rec.Data.Document_Index.Equals(fieldReportIndex))
                {
                    if (rec.Data.FR_Key_Index.Equals(fieldReportIndex))
                    {
                        rec.Data.RepositoryQualifiedName = QName;
                        return rec.Data;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same single-record pattern for Labor_Key_Index; returns null rather than throwing when
        /// nothing matches.
        /// </summary>
        public PJDocumentContact GetContactByLaborIndex(double laborIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDocumentContact
                {
                    Labor_Key_Index = laborIndex,
                    Document_Index = laborIndex
                }
            };

            if (rec.FetchGE(0))
            {
                if (rec.Data.Labor_Key_Index.Equals(laborIndex))
                {
                    if (rec.Data.Document_Index.Equals(laborIndex))
                    {
                        rec.Data.RepositoryQualifiedName = QName;
                        return rec.Data;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same single-record pattern for FR_SUB_Key_Index.
        /// </summary>
        public PJDocumentContact GetContactBySubcontractorIndex(double subcontractorIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            { Data = new PJDocumentContact { FR_SUB_Key_Index = subcontractorIndex, Document_Index = subcontractorIndex } };

            if (rec.FetchGE(0))
            {
                if (rec.Data.FR_SUB_Key_Index.Equals(subcontractorIndex))
                {
                    if (rec.Data.Document_Index.Equals(subcontractorIndex))
                    {
                        rec.Data.RepositoryQualifiedName = QName;
                        return rec.Data;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same single-record pattern for Work_Act_Key_Index.
        /// </summary>
        public PJDocumentContact GetContactByWorkActivitiesIndex(double WorkActivitiesIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDocumentContact
                {
                    Work_Act_Key_Index = WorkActivitiesIndex,
                    Document_Index = WorkActivitiesIndex
                }
            };

            if (rec.FetchGE(0))
            {
                if (rec.Data.Work_Act_Key_Index.Equals(WorkActivitiesIndex))
                {
                    if (rec.Data.Document_Index.Equals(WorkActivitiesIndex))
                    {
                        rec.Data.RepositoryQualifiedName = QName;
                        return rec.Data;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns all records for a change request.
        /// </summary>
        /// <param name="changeRequestIndex"></param>
        /// <returns></returns>
        public IEnumerable<PJDocumentContact> GetContactsByChangeRequest(double changeRequestIndex)
        {
            // Delegates with no limit, so every record in the run whose Document_Index equals the
            // change request index is returned.
            return GetContactsByDocument_Index(changeRequestIndex);
        }

        /// <summary>
        /// Takes the top specified number of records for a change request. This is useful if we want to
        /// limit the number of contract records we are populating our workall with.
        /// </summary>
        /// <param name="changeRequestIndex"></param>
        /// <param name="take">Take the number of records </param>
        /// <returns></returns>
        public IEnumerable<PJDocumentContact> GetContactsByChangeRequest(double changeRequestIndex, int take)
        {
            // A take of 0 or less returns an empty list; see GetContactsByDocument_Index for how
            // records are counted.
            return GetContactsByDocument_Index(changeRequestIndex, take);
        }

        /// <summary>
        /// Collects every record whose Event_Key_Index and Document_Index both equal eventIndex,
        /// walking forward on key 0 from the first record at or after that value; an empty list
        /// means none matched.
        /// </summary>
        public IEnumerable<PJDocumentContact> GetContactsByEventIndex(double eventIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            { Data = new PJDocumentContact { Event_Key_Index = eventIndex, Document_Index = eventIndex } };

            List<PJDocumentContact> output = new List<PJDocumentContact>();

            bool fetched = rec.FetchGE(0);
            // The walk stops at the first record failing either check, so it only finds matches
            // that sit next to each other in key 0 order.
            while (fetched && rec.Data.Event_Key_Index.Equals(eventIndex) && rec.Data.Document_Index.Equals(eventIndex))
            {
                rec.Data.RepositoryQualifiedName = QName;
                output.Add(rec.Data);
                // A fresh instance is assigned before the next fetch so the record just added to
                // the list is not the object the next fetch works with.
                rec.Data = new PJDocumentContact();
                fetched = rec.FetchNext(0);
            }

            return output;
        }

        /// <summary>
        /// Returns all records for a field report. This is useful if we want to display all related
        /// contractors and employees for a field report.
        /// </summary>
        /// <param name="fieldReportIndex"></param>
        /// <returns></returns>
        public IEnumerable<PJDocumentContact> GetContactsByFRID(double fieldReportIndex)
        {
            // Passes a null limit to the private overload, which scans by key 77 rather than key
            // 0.
            return GetContactsByFRID(fieldReportIndex, null);
        }

        /// <summary>
        /// Takes the top specified number of records related to the given field report. This is
        /// useful if we want to limit the number of contractor and employee records we are 
        /// display whan working with a field report.
        /// </summary>
        /// <param name="fieldReportIndex"></param>
        /// <param name="take">Take the specified number of records</param>
        /// <returns></returns>
        public IEnumerable<PJDocumentContact> GetContactsByFRID(double fieldReportIndex, int take)
        {
            // The int? cast selects the private overload; with a plain int argument this method
            // would be the better match and would call itself.
            return GetContactsByFRID(fieldReportIndex, (int?) take);
        }

        /// <summary>
        /// Get a group of PJDocumentContacts based on a collection of primary indexes 
        /// that were returned from db.
        /// </summary>
        /// <param name="fieldReportIndexes" new="Primary indexes that this function passes in"></param>
        /// <returns> IEMUmerbale<PJDocumentContact> If the passed primary Ids are not in the documentContract table, return Empty.</returns>
        public IEnumerable<PJDocumentContact> GetContactsByFRIDs(Collection<double> fieldReportIndexes)
        {
            if(_fileNum == 0)
            {
                throw new NotImplementedException();
            }

            var docContracts = new List<PJDocumentContact>();

            // The first index is read before the loop, and the loop then fetches indexes
            // 1..Count-1 one at a time. An empty collection throws when [0] is read. An index
            // with no matching record is skipped, and the later indexes are still fetched.
            var rec = new GenericRecord<PJDocumentContact>(
            _fileNum, _dataFolder, RecordNum, DataMapper)
            { Data = new PJDocumentContact { FR_Key_Index = fieldReportIndexes[0], Document_Index = fieldReportIndexes[0] } };

            // FetchEQ returns only exact matches on key 0; results follow the order of the input
            // collection, and a duplicated index adds the same record twice.
            var isFetch = rec.FetchEQ(0);

            //skip the first element.
            for(int i = 1; i < fieldReportIndexes.Count; i++)
            {
                // The result of the previous fetch is added at the top of each pass, before
                // rec.Data is replaced for the next index.
                if (isFetch)
                {
                    docContracts.Add(rec.Data);
                }
                //I do not want to change rec.Data once I give it a primary key.
                rec.Data = new PJDocumentContact
                { FR_Key_Index = fieldReportIndexes[i], Document_Index = fieldReportIndexes[i] };

                isFetch = rec.FetchEQ(0);
            }

            // Adds the result of the last fetch, which the loop does not add; with a
            // single-element collection this is the only add.
            if (isFetch)
            {
                docContracts.Add(rec.Data);
            }

            return docContracts;
        }

        /// <summary>
        /// Collects all records whose Material_Key_Index and Document_Index both equal the given
        /// value, with the same adjacent-run walk as GetContactsByEventIndex.
        /// </summary>
        public IEnumerable<PJDocumentContact> GetContactsByMaterialIndex(double materialIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            { Data = new PJDocumentContact { Material_Key_Index = materialIndex, Document_Index = materialIndex } };

            List<PJDocumentContact> output = new List<PJDocumentContact>();

            bool fetched = rec.FetchGE(0);
            while (fetched && rec.Data.Material_Key_Index.Equals(materialIndex) && rec.Data.Document_Index.Equals(materialIndex))
            {
                rec.Data.RepositoryQualifiedName = QName;
                output.Add(rec.Data);
                rec.Data = new PJDocumentContact();
                fetched = rec.FetchNext(0);
            }

            return output;
        }

        public IEnumerable<PJDocumentContact> GetContactsByRFI(double rfiId)
        {
            // Both public overloads forward to the private int? overload; a null limit means every
            // matching record is returned.
            return GetContactsByRFI(rfiId, null);
        }

        public IEnumerable<PJDocumentContact> GetContactsByRFI(double rfiId, int take)
        {
            // The int? cast keeps this call from resolving back to itself.
            return GetContactsByRFI(rfiId, (int?) take);
        }

        /// <summary>
        /// Collects all records whose Visitor_Key_Index and Document_Index both equal the given
        /// value, tagged with QName, in key 0 order.
        /// </summary>
        public IEnumerable<PJDocumentContact> GetContactsByVisitorIndex(double visitorIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDocumentContact
                {
                    Visitor_Key_Index = visitorIndex,
                    Document_Index = visitorIndex
                }
            };

            List<PJDocumentContact> output = new List<PJDocumentContact>();

            bool fetched = rec.FetchGE(0);
            while (fetched && rec.Data.Visitor_Key_Index.Equals(visitorIndex) && rec.Data.Document_Index.Equals(visitorIndex))
            {
                rec.Data.RepositoryQualifiedName = QName;
                output.Add(rec.Data);
                rec.Data = new PJDocumentContact();
                fetched = rec.FetchNext(0);
            }

            return output;
        }

        /// <summary>
        /// Returns contacts for a document and usage; a Contact_Usage of 0 is taken as no usage
        /// filter and falls back to all records for the Document_Index.
        /// </summary>
        public IEnumerable<PJDocumentContact> GetList(PJDocumentContactKey key)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            if (key.Contact_Usage.Equals(0))
            {
                return GetList(key.Document_Index);
            }

            List<PJDocumentContact> output = new List<PJDocumentContact>();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDocumentContact
                {
                    Document_Index = key.Document_Index,
                    Contact_Usage = key.Contact_Usage
                }
            };

            // Starts at the first record at or after the document and usage on key 0 and stops at
            // the first whose Document_Index or Contact_Usage differs.
            bool fetched = rec.FetchGE(0);
            while (fetched &&
                   rec.Data.Document_Index.Equals(key.Document_Index) &&
                   rec.Data.Contact_Usage.Equals(key.Contact_Usage))
            {
                output.Add(rec.Data);
                rec.Data = new PJDocumentContact();
                fetched = rec.FetchNext(0);
            }

            return output;
        }

        /// <summary>
        /// Returns every record with the given Document_Index in key 0 order, from the first at or
        /// after it until the first that differs.
        /// </summary>
        public IEnumerable<PJDocumentContact> GetList(double documentIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            List<PJDocumentContact> output = new List<PJDocumentContact>();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDocumentContact
                {
                    Document_Index = documentIndex
                }
            };

            bool fetched = rec.FetchGE(0);
            while (fetched && rec.Data.Document_Index.Equals(documentIndex))
            {
                output.Add(rec.Data);
                rec.Data = new PJDocumentContact();
                fetched = rec.FetchNext(0);
            }

            return output;
        }

        /// <summary>
        /// Filters by Document_Index and Document_Type; the walk stops at the first record where
        /// either differs, so a match placed after a non-matching record on key 0 is not reached.
        /// </summary>
        public IEnumerable<PJDocumentContact> GetList(double documentIndex, Int16 documentType)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();
            
            List<PJDocumentContact> output = new List<PJDocumentContact>();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDocumentContact
                {
                    Document_Index = documentIndex,
                    Document_Type = documentType
                }
            };

            bool fetched = rec.FetchGE(0);
            while (fetched &&
                   rec.Data.Document_Index.Equals(documentIndex) &&
                   rec.Data.Document_Type.Equals(documentType))
            {
                output.Add(rec.Data);
                rec.Data = new PJDocumentContact();
                fetched = rec.FetchNext(0);
            }

            return output;
        }

        /// <summary>
        /// Deletes every record in the adjacent run whose Event_Key_Index and Document_Index both
        /// equal eventIndex; it fetches without the flag the other bulk removals pass.
        /// </summary>
        public void RemoveAllByEventIndex(double eventIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDocumentContact
                {
                    Event_Key_Index = eventIndex,
                    Document_Index = eventIndex
                }
            };

            bool fetched = rec.FetchGE(0);
            while (fetched && rec.Data.Event_Key_Index.Equals(eventIndex) && rec.Data.Document_Index.Equals(eventIndex))
            {
                // Each record is deleted where the walk stands, then FetchNext continues from that
                // position.
                rec.Delete();
                rec.Data = new PJDocumentContact();
                fetched = rec.FetchNext(0);
            }
        }

        /// <summary>
        /// Deletes every record with the given Document_Index; throws NotImplementedException when
        /// the file number is 0.
        /// </summary>
        public void RemoveMany(double documentIndex)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDocumentContact
                {
                    Document_Index = documentIndex
                }
            };

            bool fetched = rec.FetchGE(0, true);
            while (fetched && rec.Data.Document_Index.Equals(documentIndex))
            {
                rec.Delete();
                // The reset keeps Document_Index set on the new instance, while the read loops
                // reset to an empty instance.
                rec.Data = new PJDocumentContact
                {
                    Document_Index = documentIndex
                };
                fetched = rec.FetchNext(0, true);
            }
        }

        /// <summary>
        /// Deletes every record whose Document_Index and Contact_Usage both equal the given values,
        /// walking forward from the first record at or after them.
        /// </summary>
        public void RemoveMany(double documentIndex, Int16 contactUsage)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDocumentContact
                {
                    Document_Index = documentIndex,
                    Contact_Usage = contactUsage
                }
            };

            bool fetched = rec.FetchGE(0, true);
            while (fetched && rec.Data.Document_Index.Equals(documentIndex) && rec.Data.Contact_Usage.Equals(contactUsage))
            {
                rec.Delete();
                rec.Data = new PJDocumentContact
                {
                    Document_Index = documentIndex,
                    Contact_Usage = contactUsage
                };
                fetched = rec.FetchNext(0, true);
            }
        }

        /// <summary>
        /// Removes all records where the Document_Index equals the changeRequestIndex or
        /// is included in the changeRequestDetailIndexList.
        /// </summary>
        /// <param name="changeRequestIndex"></param>
        /// <param name="changeRequestDetailIndexList"></param>
        public void RemoveMany(double changeRequestIndex, IList<double> changeRequestDetailIndexList)
        {
            // Returns silently when the file number is 0, while the other bulk removals throw.
            if (_fileNum == 0)
                return;

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDocumentContact {Document_Index = changeRequestIndex}
            };

            bool fetched = rec.FetchGE(0, true);

            // Max throws on an empty or null list, after the first fetch has already run.
            double indexMaxValue = changeRequestDetailIndexList.Max();
            // With a maximum of 0 the upper bound becomes the change request index, so the scan
            // covers only that value.
            if (indexMaxValue == 0)
            {
                indexMaxValue = changeRequestIndex;
            }

            // Walks the range from the change request index up to the largest detail index and
            // deletes only values equal to the change request or found in the list. Example: index
            // 100 with list {105, 110} walks 100 through 110, deleting 100, 105 and 110 but
            // keeping 102; with list {50} the bound is 50, below 100, so nothing is scanned.
            while (fetched && rec.Data.Document_Index >= changeRequestIndex && rec.Data.Document_Index <= indexMaxValue)
            {
                bool foundMatch = rec.Data.Document_Index.Equals(changeRequestIndex) ||
                               changeRequestDetailIndexList.Contains(rec.Data.Document_Index);

                if (foundMatch)
                {
                    rec.Delete();
                }

                rec.Data = new PJDocumentContact();
                fetched = rec.FetchNext(0, true);
            }
        }

        #region Private Methods

        /// <summary>
        /// Shared scan for records with one Document_Index, optionally capped by take.
        /// </summary>
        private IEnumerable<PJDocumentContact> GetContactsByDocument_Index(double Document_Index,
            int? take = null)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            List<PJDocumentContact> output = new List<PJDocumentContact>();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDocumentContact
                {
                    Document_Index = Document_Index
                }
            };

            bool fetched = rec.FetchGE(0);
            // take-- compares before decrementing, so a take of 3 passes at 3, 2 and 1 and stops
            // at 0 after three records; the cap is checked before the index, and a null take never
            // limits.
            while (fetched && (take == null || take-- > 0) && rec.Data.Document_Index.Equals(Document_Index))
            {
                output.Add(rec.Data);
                rec.Data = new PJDocumentContact();
                fetched = rec.FetchNext(0);
            }

            return output;
        }

        /// <summary>
        /// Scans by key 77 from FR_Key_Index alone and stops at the first record whose FR_Key_Index
        /// differs or when take runs out; Document_Index is neither seeded nor checked here.
        /// </summary>
        private IEnumerable<PJDocumentContact> GetContactsByFRID(double fieldReportIndex, int? take = null)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            List<PJDocumentContact> output = new List<PJDocumentContact>();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                    _dataFolder, RecordNum, DataMapper)
            { Data = new PJDocumentContact { FR_Key_Index = fieldReportIndex } };

            // FetchNext uses the same key number as FetchGE so the walk continues in the order the
            // first fetch positioned on.
            bool fetched = rec.FetchGE(77);
            while (fetched && (take == null || take-- > 0) && rec.Data.FR_Key_Index.Equals(fieldReportIndex))
            {
                output.Add(rec.Data);
                rec.Data = new PJDocumentContact();
                fetched = rec.FetchNext(77);
            }

            return output;
        }

        /// <summary>
        /// Same capped scan as GetContactsByDocument_Index, matching the RFI identifier against
        /// Document_Index.
        /// </summary>
        private IEnumerable<PJDocumentContact> GetContactsByRFI(double rfiId, int? take = null)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            List<PJDocumentContact> output = new List<PJDocumentContact>();

            GenericRecord<PJDocumentContact> rec = new GenericRecord<PJDocumentContact>(_fileNum,
                    _dataFolder, RecordNum, DataMapper)
            { Data = new PJDocumentContact { Document_Index = rfiId } };

            bool fetched = rec.FetchGE(0);
            while (fetched && (take == null || take-- > 0) && rec.Data.Document_Index.Equals(rfiId))
            {
                output.Add(rec.Data);
                rec.Data = new PJDocumentContact();
                fetched = rec.FetchNext(0);
            }

            return output;
        }
        #endregion
    }
}
