using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository for contacts stored as record 1 of MASTER.ABM; the shared base class supplies
    /// Get, Add, Update and Remove.
    /// </summary>
    public class ABContactRepository : EnhancedRepositoryBase<ABContact, ABContactKey>, IABContactRepository
    {
        #region constructors
        public ABContactRepository()
        { }

        public ABContactRepository(IPervasiveConnect connection)
        {
            // if there is no MASTER.ABM file specified in the DataFolder configuration XML, fileNum will be 0
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.ABM", 0));
        }

        public ABContactRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            // if there is no MASTER.ABM file specified in the DataFolder configuration XML, fileNum will be 0
            if (connection == null)
                throw new System.ArgumentNullException("connection");

            _fileNum = connection.GetFileNum("MASTER.ABM", 0);
            // This constructor takes the caller's folder as given instead of opening one from the
            // connection path; both arguments are required.
            _dataFolder = dataFolder ?? throw new System.ArgumentNullException("dataFolder");
        }
        #endregion

        /// <summary>
        /// Gets the entity of type ABContact using the primary key specified
        /// </summary>
        /// <param name="contactId">Unique identifier for ABContact</param>
        /// <returns>Entity of type ABContact matching the Contact_ID. Returns null if no matching entity is found.</returns>
        public ABContact Get(string contactId)
        {
            return Get(new ABContactKey { Contact_ID = contactId });
        }

        /// <summary>
        /// Removes the entity that matches the Contact_ID specified
        /// </summary>
        /// <param name="contactId">Unique identifier for ABContact</param>
        public void Remove(string contactId)
        {
            Remove(new ABContactKey { Contact_ID = contactId });
        }

        /// <summary>
        /// Gets all the non-company contacts in the repository.
        /// </summary>
        /// <returns>IEnumerable object having all the non-company contacts in it.</returns>
        public IEnumerable<ABContact> GetAllContacts()
        {
            if (_fileNum == 0)   // _fileNum will be 0 if there is no MASTER.ABM file specified in DataFolder
                return null;
            var abContactList = new List<ABContact>();
            GenericRecord<ABContact> abContactRec = new GenericRecord<ABContact>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new ABContact() };
            // An empty key with FetchGE starts at the first row, so this walks every row in the
            // record, despite what the summary says about excluding company contacts.
            for (bool fetched = abContactRec.FetchGE(); fetched; fetched = abContactRec.FetchNext())
            {
                abContactList.Add(abContactRec.Data);
                abContactRec.Data = new ABContact();
            }
            return abContactList;
        }

        /// <summary>
        /// Gets the contact that has the given name from the database.
        /// </summary>
        /// <param name="name">The contact name</param>
        /// <returns>An ABContact object with the given contact name. If not found, this method returns a null object.</returns>
        public ABContact GetContactByName(string name)
        {
            if (_fileNum != 0) // _fileNum will be 0 if there is no MASTER.ABM file specified in DataFolder
            {
                var abContactRec = new GenericRecord<ABContact>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new ABContact { Contact_name = name } };
                // Key number 1 is the contact-name key. On duplicate names, the first match in
                // that key order is returned.
                if (abContactRec.FetchEQ(1))
                {
                    return abContactRec.Data;
                }
            }
            return null;

        }

        /// <summary>
        /// Retrives AB contacts given a list of contact IDs.
        /// </summary>
        /// <param name="contactIds"></param>
        /// <returns></returns>
        public IEnumerable<ABContact> GetContactsByContactIds(Collection<string> contactIds)
        {
            if (_fileNum == 0)   // _fileNum will be 0 if there is no MASTER.ABM file specified in DataFolder
                return null;

            List<ABContact> abContactList = new List<ABContact>();
            // A single record object is reused for every ID. Each pass assigns new Data, so
            // entities already in the list are not overwritten.
            GenericRecord<ABContact> abContactRec = new GenericRecord<ABContact>(_fileNum, _dataFolder, RecordNum, DataMapper);
            foreach (string contactId in contactIds)
            {
                abContactRec.Data = new ABContact { PrimaryKey = new ABContactKey { Contact_ID = contactId } };
                // IDs that are not found are skipped, so the result can be shorter than the input
                // and keeps the input's order and duplicates.
                if (abContactRec.FetchEQ())
                    abContactList.Add(abContactRec.Data);
            }
            return abContactList;
        }

        public bool Exists(string contactId)
        {
            return Get(contactId) != null;
        }

        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get
            {
                // The mapper is given GetFieldDef so it can look up field definitions from this
                // repository's dictionary.
                return _dataMapper ?? (_dataMapper = new ABContactDataMapper(GetFieldDef));
            }
        }

        protected override int RecordNum
        {
            get { return 1; }
        }

        ABContactDataMapper _dataMapper;
    }
}
