using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// The PJTransmittal Provider
    /// </summary>
    public class PJTransmittalRepository : RepositoryBase<PJTransmittal, PJTransmittalKey>, IPJTransmittalRepository
    {
        /// <summary>
        /// The qualified name of the repository
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJTransmittalRepository";

        /// <summary>
        /// The record number of the repository, use for identification in logging.
        /// </summary>
        private const int RecordNum = 1;

        private PJTransmittalDataMapper _dataMapper;

        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        /// <summary>
        /// A map of the entity field names to human readable descriptions
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
        {
            {"TransmittalIndex", "Transmittal Index"},
            {"JobIndex", "Job Index"},
            {"Number", "Number"},
            {"Date", "Date"},
            {"Urgency", "Urgency"},
            {"Subject", "Subject"},
            {"Attached", "Attached"},
            {"UnderSeparateCover", "Under Separate Cover"},
            {"TransmitVia", "Transmit Via"},
            {"ShopDrawing", "Shop Drawing"},
            {"Prints", "Prints"},
            {"Plans", "Plans"},
            {"Samples", "Samples"},
            {"Specifications", "Specifications"},
            {"CopyOfLetter", "Copy Of Letter"},
            {"ChangeOrder", "Change Order"},
            {"SendingOther", "Sending Other"},
            {"SendingOtherDesc", "Sending Other Desc."},
            {"ForApproval", "For Approval"},
            {"ApprovedasSubmitted", "Approved as Submitted"},
            {"Resubmit", "Resubmit"},
            {"CopiesforReview", "Copies for Review"},
            {"ForYourUse", "For Your Use"},
            {"ApprovedasNoted", "Approved as Noted"},
            {"AsRequested", "As Requested"},
            {"ReturnedforCorrections", "Returned for Corrections"},
            {"Submit", "Submit"},
            {"CopiesforDistribution", "Copies for Distribution"},
            {"ForReviewandComment", "For Review and Comment"},
            {"PrintsRetAfterLoan", "Prints Ret. After Loan"},
            {"Return", "Return"},
            {"CorrectedPrints", "Corrected Prints"},
            {"ForBidsDue", "For Bids Due"},
            {"ForBidsDueBy", "For Bids Due By"},
            {"TransmittedOther", "Transmitted Other"},
            {"TransmittedOtherDesc", "Transmitted Other Desc."},
            {"Remarks", "Remarks"},
            {"ToField", "To Field"},
            {"CCField", "CC Field"},
            {"Row_ID", "Row ID"},
            {"Row_Version", "Row Version"},
        };

        #region ctor
        
        /// <summary>
        /// PJTransmittalRepository default constructor.
        /// </summary>
        public PJTransmittalRepository()
        {
        }

        /// <summary>
        /// PJTransmittalRepository constructor.
        /// </summary>
        /// <param name="connection">The connection</param>
        public PJTransmittalRepository( IPervasiveConnect connection )
        { 
            // The file number comes from the connection's lookup of DOCUMENT.PJD; a zero number
            // leaves every method below as a no-op or a null or empty result.
            OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD", 0)); 
        }
        #endregion

        #region OpenSession/CloseSession methods

        /// <summary>
        /// Called to establish a connection to the data service endpoint associated with the repository. If an existing connection
        /// is already open, OpenSession first calls CloseSession to close the existing connection.
        /// OpenSession must be called to establish a connection before any other functions can be called.
        /// </summary>
        /// <param name="dataFolder">The data folder</param>
        /// <param name="fileNum">The file number</param>
        public override void OpenSession (string dataFolder, int fileNum)
        {
            // This only records the folder and file number; no file is opened here, so each call
            // builds its own GenericRecord against these values.
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }
        #endregion

        #region I Read-Only functions
        
        /// <summary>
        /// Determines whether an entity exists for the key values
        /// </summary>
        /// <param name="key">the PJTransmittalKey used to as the key</param>
        /// <returns>true if the PJTransmittal exists</returns>
        public bool Exists(PJTransmittalKey key)
        {
            // A zero file number means no session, so the key is reported as absent rather than
            // looked up.
            if(_fileNum == 0)
            {
                return false;
            }
            
            // Only the primary key is set on the probe entity; the record layer searches on it
            // through key 0.
            GenericRecord<PJTransmittal> recordEQ = new GenericRecord<PJTransmittal>(_fileNum, _dataFolder, RecordNum, DataMapper)
                                                        {
                                                            Data = new PJTransmittal
                                                                {
                                                                    PrimaryKey = key
                                                                } 
                                                        };

            return recordEQ.Exists(0, false);
        }

        /// <summary>
        /// Gets the entities based off key values
        /// </summary>
        /// <param name="key">the PJTransmittalKey used to as the key</param>
        /// <returns>PJTransmittal</returns>
        public override PJTransmittal Get(PJTransmittalKey key)
        {
            // Without a file number the method falls through and returns null, the same result as
            // a key that is not found.
            if(_fileNum != 0)
            {
                GenericRecord<PJTransmittal> recordEQ = new GenericRecord<PJTransmittal>(_fileNum, _dataFolder, RecordNum, DataMapper)
                                                            {
                                                                Data = new PJTransmittal
                                                                    {
                                                                        PrimaryKey = key
                                                                    }
                                                            };
                // Fetch the client record
                if(recordEQ.FetchEQ())
                {
                    // Entities handed out are stamped with this repository's name so they can be
                    // traced back to it.
                    recordEQ.Data.RepositoryQualifiedName = QName;
                    return recordEQ.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds the specified entity to the data record file.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public override void Add(PJTransmittal entity)
        {
            if(_fileNum == 0)
            {
                return;
            }
            
            // Row_ID is cleared so the insert does not carry over an identity from a copied
            // entity.
            entity.Row_ID = null;

            GenericRecord<PJTransmittal> gR = new GenericRecord<PJTransmittal>(_fileNum, _dataFolder, RecordNum, DataMapper)
                                                  {
                                                      Data = entity
                                                  };

            gR.Insert();

            // The record is read back after the insert; if that read fails, the add is treated as
            // a conflict rather than assumed to have succeeded.
            if (!gR.FetchEQ())
            {
                throw new DataException(String.Format("Data Conflict: PJTransmittal could not be added.")); 
            }
        }

        /// <summary>
        /// Removes the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        public override void Remove(PJTransmittalKey key)
        {
            // With no file number the remove silently does nothing.
            if(_fileNum != 0)
            {
                GenericRecord<PJTransmittal> recordEQ = new GenericRecord<PJTransmittal>(_fileNum, _dataFolder, RecordNum, DataMapper)
                                                            {
                                                                Data = new PJTransmittal
                                                                    {
                                                                        PrimaryKey = key
                                                                    }
                                                            };
                // Fetch the client record for update
                if(recordEQ.Exists(0, true))
                {
                    // The record was found with a lock by the Exists call just above, and only
                    // then is it deleted; a missing key is not an error.
                    recordEQ.Delete();
                }
            }
        }

        /// <summary>
        /// Updates the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public override void Update(PJTransmittal entity)
        {
            // With no session, updates are dropped without an error, unlike a missing record,
            // which throws.
            if(_fileNum == 0)
            {
                return;
            }
            GenericRecord<PJTransmittal> recordEQ = new GenericRecord<PJTransmittal>(_fileNum, _dataFolder, RecordNum, DataMapper)
                                                    {
                                                        Data = new PJTransmittal
                                                            {
                                                                PrimaryKey = entity.PrimaryKey
                                                            }
                                                    };
            // Fetch the client record for update
            if( recordEQ.FetchEQ(0, true) )
            {
                // Check the optional locking key
                if (!recordEQ.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    // The lock taken by FetchEQ(0, true) must be released before throwing, or the
                    // record stays locked.
                    recordEQ.UnlockAllRecords();
                    throw new DataConflictWithObjectException(String.Format("Data Conflict:  DateTimeStamp has changed."), recordEQ.Data);
                }

                // Row_ID is part of what ties the caller's copy to the stored row, so a mismatch
                // is rejected like a stale stamp.
                if (!recordEQ.Data.Row_ID.Equals(entity.Row_ID))
                {
                    recordEQ.UnlockAllRecords();
                    throw new DataConflictWithObjectException(String.Format("Data Conflict:  Row_ID cannot be changed."), recordEQ.Data);
                }

                // The caller's entity replaces the fetched data only after both the stamp and the
                // Row_ID checks pass.
                recordEQ.Data = entity;
                recordEQ.Update();
                // The record is re-read after the write, but the result of that read is not
                // checked.
                recordEQ.FetchEQ();
            }
            else
            {
                throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJTransmittal does not exist."), null);
            }
        }
        #endregion
      
        #region Interface methods
        /// <summary>
        /// Gets the length of the field.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public ushort GetFieldLength(string propertyName)
        {
            // The length is narrowed to ushort; an unknown property gives the default FieldDef's
            // length.
            return (ushort) GetFieldDef(propertyName).FieldLength;
        }

        /// <summary>
        /// Gets the field def.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public FieldDef GetFieldDef(string propertyName)
        {
            // Only lookups that succeeded are cached, so a failed lookup is tried again on the
            // next call.
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }

            FieldDef fieldDef = new FieldDef();
            if (_fileNum != 0)
            {
                // Any failure in mapping or dictionary lookup leaves fieldDef as a new, empty
                // FieldDef.
                try
                {
                    GenericRecord<PJTransmittal> record = new GenericRecord<PJTransmittal>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int n = record.Dictionary.GetFieldNum(fieldName);
                    fieldDef = record.Dictionary.GetFieldDef(n);
                    _fieldDefs.Add(propertyName, fieldDef);
                }
                catch (Exception)
                {
                    // ignore errors
                }
            }
            return fieldDef;
        }

        /// <summary>
        /// Gets the ItemAlpha
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="itemNumber"></param>
        /// <returns></returns>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            ItemAlpha itemAlpha = new ItemAlpha();
            if (_fileNum != 0)
            {
                try
                {
                    // Field, file and item numbers are stamped onto the result so it can identify
                    // its source field.
                    GenericRecord<PJTransmittal> record = new GenericRecord<PJTransmittal>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(fieldName);
                    itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    itemAlpha.FieldID = fieldNum;
                    itemAlpha.FileID = _fileNum;
                    itemAlpha.ItemID = itemNumber;
                }
                catch (Exception)
                {
                    // ignore errors
                }
            }
            return itemAlpha;
        }

        /// <summary>
        /// Gets the ItemAlpha array used for an enumerated display
        /// </summary>
        /// <param name="propertyName"> the combo Box's property name</param>
        /// <returns>list of ItemAlphas</returns>
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            List<ItemAlpha> comboItems = new List<ItemAlpha>();
            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<PJTransmittal> record = new GenericRecord<PJTransmittal>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(fieldName);
                    FieldDef fieldDef = record.Dictionary.GetFieldDef(fieldNum);
                    // Item numbers are 1-based and run up to NumItems inclusive; a field with no
                    // items gives an empty list.
                    for (int itemNum = 1; itemNum <= fieldDef.NumItems; itemNum++)
                    {
                        ItemAlpha itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, itemNum);
                        itemAlpha.FieldID = fieldNum;
                        itemAlpha.FileID = _fileNum;
                        itemAlpha.ItemID = itemNum;
                        
                        comboItems.Add(itemAlpha);
                    }
                }
                catch (Exception)
                {
                    // ignore errors
                }
            }

            return comboItems;
        }

        /// <summary>
        /// Gets the human readable description of the entity property, such as "Name" for the HRName property.
        /// </summary>
        /// <param name="propertyName">The name of the property in the Entity class (not the field name in C-Tree)</param>
        /// <exception cref="System.ArgumentNullException" />
        /// <returns>Localized string</returns>
        public string GetHumanReadableDescription( string propertyName )
        {
            if( propertyName == null )
            { 
                throw new ArgumentNullException("propertyName");
            }
            string humanReadableDescription;

            // An unknown property name yields null, because TryGetValue leaves the out value at
            // its default.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out humanReadableDescription);

            return humanReadableDescription;
        }

        /// <summary>
        /// Initializes an new PJTransmittal entity.
        /// </summary>
        /// <param name="entity">The PJTransmittal Entity to initialize</param>
        public override void Initialize( PJTransmittal entity )
        {
            // Initialize marks the entity dirty so that it is handled as unsaved.
            entity.RepositoryQualifiedName = this.QualifiedName;
            entity.EditedState = EditedState.Dirty;
        }

        /// <summary>
        /// Gets the name of the field for property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        /// <summary>
        /// The qualified name of the repository.
        /// </summary>
        public override string QualifiedName { get { return QName;} }

        /// <summary>
        /// The data mapper
        /// </summary>
        private PJTransmittalDataMapper DataMapper
        {
            // The mapper is created on first use and takes GetFieldDef as a callback, so it shares
            // the field definition cache.
            get { return _dataMapper ?? (_dataMapper = new PJTransmittalDataMapper(new Func<string, FieldDef>(GetFieldDef))); }
        }
        #endregion

        #region Custom Get & Remove Methods
        /// <summary>
        /// Gets the transmittals by job index.
        /// </summary>
        /// <param name="jobIndex">Index of the job.</param>
        /// <returns></returns>
        public IEnumerable<PJTransmittal> GetTransmittalsByJob(double jobIndex)
        {
            if (_fileNum == 0)
            {
                // Returns null, not an empty list, when there is no session; callers must allow
                // for both.
                return null;
            }

            List<PJTransmittal> transmittals = new List<PJTransmittal>();
            GenericRecord<PJTransmittal> recordGetEQ = new GenericRecord<PJTransmittal>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJTransmittal { JobIndex = jobIndex } };
            // Key 6 is read from the first record at or after this job; the loop stops at the
            // first record with a different job.
            bool fetched = recordGetEQ.FetchGE(6, false);
            while (fetched && recordGetEQ.Data.JobIndex.Equals(jobIndex))
            {
                transmittals.Add(recordGetEQ.Data);
                // A fresh entity is assigned before each FetchNext so that items already added to
                // the list are not overwritten.
                recordGetEQ.Data = new PJTransmittal();
                fetched = recordGetEQ.FetchNext(6, false);
            }

            return transmittals;
        }

        /// <summary>
        /// Gets the next transmittal number by job.
        /// </summary>
        /// <param name="jobIndex">Index of the job.</param>
        /// <returns></returns>
        public string GetNextTransmittalNumberByJob(double jobIndex)
        {
            // This depends on key 6 order: the last record read for the job is taken as the
            // highest number.
            var transmittalsByJob = GetTransmittalsByJob(jobIndex);
            // The 12-character width is fixed here; a next number wider than that returns an empty
            // string.
            var transmittalNumberLength = 12;
            // With no session, GetTransmittalsByJob returns null, and this call then throws.
            var lastTransmittal = transmittalsByJob.LastOrDefault();

            if(lastTransmittal == null)
            {
                // A job with no transmittals starts at "0", not "1".
                return "0";
            }

            int lastTransmittalNumber;
            // A last number that is not a plain integer (e.g. "A-7") returns an empty string
            // instead of a guess. "41" gives "42".
            if (int.TryParse(lastTransmittal.Number, out lastTransmittalNumber))
            {
                var nextTransmittalNumber = ++lastTransmittalNumber;
                if (nextTransmittalNumber.ToString(CultureInfo.CurrentCulture).Length > transmittalNumberLength)
                {
                    return string.Empty;
                }

                return nextTransmittalNumber.ToString(CultureInfo.CurrentCulture);
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the entity based off key value
        /// </summary>
        /// <param name="key">the PJTransmittalIndex used to as the key</param>
        /// <returns>PJTransmittal</returns>
        public PJTransmittal Get(double key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJTransmittal> recordEQ = new GenericRecord<PJTransmittal>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJTransmittal { TransmittalIndex = key } };
                // Fetch the client record
                if (recordEQ.FetchEQ())
                {
                    recordEQ.Data.RepositoryQualifiedName = QName;
                    return recordEQ.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes the entity based off key value
        /// </summary>
        /// <param name="key">the PJTransmittalIndex used to as the key</param>
        public void Remove(double key)
        {
            if (_fileNum != 0)
            {
                // This lookup goes by TransmittalIndex alone, unlike Remove(PJTransmittalKey),
                // which uses the full key.
                GenericRecord<PJTransmittal> recordEQ = new GenericRecord<PJTransmittal>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJTransmittal { TransmittalIndex = key } };
                // Fetch the client record for update
                if (recordEQ.FetchEQ(0, true))
                {
                    recordEQ.Delete();
                }
            }
        }


        #endregion
    }
}
