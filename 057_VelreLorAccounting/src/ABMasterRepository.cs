/*
 * Reads address-book records from the data file whose number the connection resolves for
 * "MASTER.ABM", through a DataFolder that OpenSession opens. Each lookup builds a GenericRecord
 * over that file with a mapper created once per instance, sets key fields on a fresh domain
 * object, and fetches. Contacts, companies and persons pass 1, 2 and 6 as the third GenericRecord
 * argument. Every query checks _fileNum first, so an instance that has no session returns null,
 * zero or an empty list without touching the folder.
 */
using System;
using Sage.Data.CRE.Transactional;
using System.Collections.Generic;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.Accounting.Domain;
using VelreLor.Accounting.DAL;

namespace VelreLor.Accounting
{
    /// <summary>
    /// Summary description for MasterRepository.
    /// </summary>
    public class ABMasterRepository : IABMasterRepository
    {
        /// <summary>
        /// OpenSession sets these two fields together; until it runs, _fileNum is 0, which every
        /// query treats as no open file.
        /// </summary>
        DataFolder _dataFolder;
        int _fileNum;

        #region Explicit Constructor
        public ABMasterRepository()
        { }

        public ABMasterRepository(IPervasiveConnect connection)
        {
            // If GetFileNum returns 0, the repository stays inert, because all queries test for 0.
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.ABM", 0));
        }

        public void OpenSession(string dataFolder, int fileNum)
        {
            // A second OpenSession call replaces both the folder and the file number.
            _dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder, Sage.Data.CRE.Transactional.CursorMode.None, "", "");
            _fileNum = fileNum;
        }

        #endregion

        #region ABContact

        /// <summary>
        /// Records of this Type are group entries, which GetABContactCount leaves out.
        /// </summary>
        private const int GroupContactType = 3;

        VelreLor.Accounting.DAL.ABContactDataMapper _abContactDataMapper;
        /// <summary>
        /// Created on first use and reused by all contact queries of this instance.
        /// </summary>
        VelreLor.Accounting.DAL.ABContactDataMapper ABContactDataMapper
        {
            get
            {
                if (_abContactDataMapper == null)
                {
                    _abContactDataMapper = new VelreLor.Accounting.DAL.ABContactDataMapper();
                }
                return _abContactDataMapper;
            }
        }


        /// <summary>
        /// Sets only ContactID on a blank ABContact and asks for an exact match with 0 as the key
        /// argument. Returns the filled record, or null when nothing matches or no file is open.
        /// </summary>
        public IABContact GetABContact(string abContactGUID)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ABContact>(_fileNum, _dataFolder, 1, ABContactDataMapper);
                r.Data = new ABContact();
                r.Data.ContactID = abContactGUID;
                if (r.FetchEQ(0))
                {
                    return r.Data;
                }
            }
            return null;
        }

        public int GetABContactCount()
        {
            int count = 0;
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ABContact>(_fileNum, _dataFolder, 1, ABContactDataMapper);
                r.Data = new ABContact();
                // Walks the whole file with FetchFirst and then FetchNext. For example, records of
                // types 1, 3 and 2 give a count of 2.
                Boolean goodFetch = r.FetchFirst(0);
                while (goodFetch)
                {
                    // Don't include the group contact type records in the count.
                    if (r.Data.Type != GroupContactType)
                        count++;
                    goodFetch = r.FetchNext(0);
                }
            }
            return count;
        }

        /// <summary>
        /// Positions with FetchGE(1) from Inactive false plus the name, then reads forward while
        /// ContactName matches, ignoring case. Inactive records are skipped unless bIncludeInactive
        /// is set, but they do not end the loop; only a name change does.
        /// </summary>
        public IEnumerable<IABContact> GetABContactsbyContactName(string contactName, bool bIncludeInactive)
        {
            List<IABContact> abContactList = new List<IABContact>();
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ABContact>(_fileNum, _dataFolder, 1, ABContactDataMapper);
                r.Data = new ABContact();
                r.Data.Inactive = false;
                r.Data.ContactName = contactName;
                for (Boolean goodFetch = r.FetchGE(1); goodFetch && (string.Compare(r.Data.ContactName, contactName, true) == 0); goodFetch = r.FetchNext(1))
                {
                    if (bIncludeInactive || !r.Data.Inactive) 
                    {
                        abContactList.Add(r.Data);
                        // A new ABContact replaces the one just kept, so the next fetch does not
                        // overwrite the object already in the list; skipped records reuse their
                        // object.
                        r.Data = new ABContact();
                    }
                }
            }
            return abContactList;
        }

        #endregion
        #region ABCompany

        VelreLor.Accounting.DAL.ABCompanyDataMapper _abCompanyDataMapper;
        VelreLor.Accounting.DAL.ABCompanyDataMapper ABCompanyDataMapper
        {
            get
            {
                if (_abCompanyDataMapper == null)
                {
                    _abCompanyDataMapper = new VelreLor.Accounting.DAL.ABCompanyDataMapper();
                }
                return _abCompanyDataMapper;
            }
        }


        /// <summary>
        /// Same exact-match lookup as GetABContact, with third argument 2 and an ABCompany; the
        /// parameter is still a contact ID.
        /// </summary>
        public IABCompany GetABCompany(string abContactGUID)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ABCompany>(_fileNum, _dataFolder, 2, ABCompanyDataMapper);
                r.Data = new ABCompany();
                r.Data.ContactID = abContactGUID;
                if (r.FetchEQ(0))
                {
                    return r.Data;
                }
            }
            return null;
        }
        #endregion
        #region ABPerson

        VelreLor.Accounting.DAL.ABPersonDataMapper _abPersonDataMapper;
        VelreLor.Accounting.DAL.ABPersonDataMapper ABPersonDataMapper
        {
            get
            {
                if (_abPersonDataMapper == null)
                {
                    _abPersonDataMapper = new VelreLor.Accounting.DAL.ABPersonDataMapper();
                }
                return _abPersonDataMapper;
            }
        }


        /// <summary>
        /// Same exact-match lookup with third argument 6, filling an ABPerson keyed by ContactID.
        /// </summary>
        public IABPerson GetABPerson(string abContactGUID)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ABPerson>(_fileNum, _dataFolder, 6, ABPersonDataMapper);
                r.Data = new ABPerson();
                r.Data.ContactID = abContactGUID;
                if (r.FetchEQ(0))
                {
                    return r.Data;
                }
            }
            return null;
        }

        #endregion


        #region IDisposable Members

        /// <summary>
        /// The virtual overload has no cleanup, so this class never closes the DataFolder opened in
        /// OpenSession.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }


        #endregion
    }
}
