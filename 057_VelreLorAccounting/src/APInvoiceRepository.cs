/*
 * Manages lien waiver quick receive records in the file resolved for "NEW.API", along with the
 * header record whose counter supplies their IDs. Record access uses GenericRecord with 13 as the
 * third argument; the header is read through GenericHeader with 1. Add and Initialize take a new
 * ID by fetching the header with true, incrementing its counter, calling Update and then
 * ReleaseCurrent. Update and Remove first refetch the stored record by ID and compare its
 * DateTimeStamp with the caller's copy, throwing DataConflictWithObjectException when they differ.
 * Dispose closes the DataFolder.
 */
using System;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.Accounting.Domain;
using VelreLor.Accounting.DAL;

namespace VelreLor.Accounting
{
    /// <summary>
    /// Summary description for APInvoiceRepository.
    /// </summary>
    public class APInvoiceRepository : IAPInvoiceRepository
    {
        /// <summary>
        /// A _fileNum of 0 means no session. Each data method then does nothing; Update returns -1
        /// and the lookup returns an empty list.
        /// </summary>
        DataFolder _dataFolder;
        int _fileNum;

        /// <summary>
        /// Returns null before OpenSession has run.
        /// </summary>
        public DataFolder GetDataFolder()
        {
            return _dataFolder;
        }

        #region Explicit Constructor
        public APInvoiceRepository()
        { }

        public APInvoiceRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum("NEW.API", 0));
        }

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder, Sage.Data.CRE.Transactional.CursorMode.None, "", "");
            _fileNum = fileNum;
        }

        #endregion

        #region APIGeneralHeader

        VelreLor.Accounting.DAL.APIGeneralDataMapper _apiGeneralHeaderDataMapper;
        /// <summary>
        /// This property and APIGenDataMapper are two separate instances of the same mapper type.
        /// Initialize uses this one, and Add uses the other.
        /// </summary>
        VelreLor.Accounting.DAL.APIGeneralDataMapper APIGeneralHeaderDataMapper
        {
            get
            {
                if (_apiGeneralHeaderDataMapper == null)
                {
                    _apiGeneralHeaderDataMapper = new VelreLor.Accounting.DAL.APIGeneralDataMapper();
                }
                return _apiGeneralHeaderDataMapper;
            }
        }

        #endregion

        #region LienWaiverQuickReceive

        LienWaiverQuickReceiveDataMapper _apiLienWaiverQuickReceiveDataMapper;
        LienWaiverQuickReceiveDataMapper LWQuickReceiveDataMapper
        {
            get
            {
                if (_apiLienWaiverQuickReceiveDataMapper == null)
                {
                    _apiLienWaiverQuickReceiveDataMapper = new LienWaiverQuickReceiveDataMapper();
                }
                return _apiLienWaiverQuickReceiveDataMapper;
            }
        }

        #endregion

        #region APIGeneral (contains the LastInvLWQuickReceive)

        VelreLor.Accounting.DAL.APIGeneralDataMapper _apiGeneralDataMapper;
        VelreLor.Accounting.DAL.APIGeneralDataMapper APIGenDataMapper
        {
            get
            {
                if (_apiGeneralDataMapper == null)
                {
                    _apiGeneralDataMapper = new VelreLor.Accounting.DAL.APIGeneralDataMapper();
                }
                return _apiGeneralDataMapper;
            }
        }

        #endregion

        #region LWQuickReceive
        /// <summary>
        /// Loads the full matching list first, then removes each entry. Each Remove throws on a
        /// stamp mismatch, so a conflict partway through leaves the earlier entries already
        /// deleted.
        /// </summary>
        public void RemoveQuickReceiveLienWaiversByVendorInvoice(string vendor, string invoice)
        {
            IEnumerable<LienWaiverQuickReceive> lwList = GetQuickReceiveLienWaiversByVendorInvoice(vendor, invoice);
            foreach (LienWaiverQuickReceive lw in lwList)
            {
                Remove(lw);
            }
        }

        //Get a list of the quick receive lien waivers matching the vendor/invoice: invoice is 2nd part of key
        public IEnumerable<LienWaiverQuickReceive> GetQuickReceiveLienWaiversByVendorInvoice(string vendor, string invoice)
        {
            List<LienWaiverQuickReceive> lqrList = new List<LienWaiverQuickReceive>();
            if (_fileNum != 0)
            {
                var r = new GenericRecord<LienWaiverQuickReceive>(_fileNum, _dataFolder, 13, LWQuickReceiveDataMapper);
                r.Data = new LienWaiverQuickReceive();
                r.Data.Invoice = invoice;
                r.Data.PrimaryVendor = vendor;
                // Vendor and invoice seed the FetchGE position on key 54. The loop stops at the
                // first record whose Vendor or Invoice differs, ignoring case.
                for (Boolean goodFetch = r.FetchGE(54); goodFetch && (string.Compare(r.Data.PrimaryVendor, vendor, true) == 0) && (string.Compare(r.Data.Invoice, invoice, true) == 0); goodFetch = r.FetchNext(54))
                {
                    lqrList.Add(r.Data);
                    // A fresh object, so the record already added is not overwritten by the next
                    // FetchNext.
                    r.Data = new LienWaiverQuickReceive();
                }
            }
            return lqrList;
        }

        /// <summary>
        /// Gives lwqr a new ID without inserting it. The header counter is incremented and written
        /// back, and lwqr receives the same value; for example, a stored 41 becomes 42 in both
        /// places. Throws DataException if the header cannot be fetched.
        /// </summary>
        public void Initialize(LienWaiverQuickReceive lwqr)
        {
            if (_fileNum != 0)
            {
                var r = new GenericHeader<LienWaiverQuickReceive>(_fileNum, _dataFolder, 1, APIGeneralHeaderDataMapper);
                r.Data = new LienWaiverQuickReceive();
                // Get the LastInvLWQuickReceive from the APIGeneral table.
                if (r.FetchCurrent(true))
                {
                    r.Data.LWQuickReceiveId += 1;
                    // set the Quick Receive's ID to that unique ID
                    lwqr.LWQuickReceiveId = (uint)r.Data.LWQuickReceiveId;
                    r.Update();
                    r.ReleaseCurrent();
                }
                else
                {
                    throw new DataException("Data Conflict:  Cannot retrieve last Certified Report ID.");
                }
            }
        }


        /// <summary>
        /// Fetches the stored record by ID with FetchEQ(0, true) and deletes it only when its
        /// DateTimeStamp equals the caller's. If no record matches, nothing happens and no
        /// exception is raised.
        /// </summary>
        public void Remove(LienWaiverQuickReceive lwqr)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<LienWaiverQuickReceive>(_fileNum, _dataFolder, 13, LWQuickReceiveDataMapper);
                r.Data = new LienWaiverQuickReceive();
                r.Data.LWQuickReceiveId = lwqr.LWQuickReceiveId;
                if (r.FetchEQ(0, true))
                {
                    if (r.Data.DateTimeStamp.Equals(lwqr.DateTimeStamp))
                    {
                        r.Delete();
                    }
                    else
                    {
                        // Unlocks before throwing, so the conflicting record is not left held; the
                        // stored version travels with the exception.
                        r.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  Lien waiver quick receive has changed."), r.Data);
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 only when the record was found, the stamps matched, and a re-read after Update
        /// succeeded. Returns -1 when no file is open or the re-read fails. Unlike Remove, a
        /// missing record throws, with a null object attached.
        /// </summary>
        public int Update(LienWaiverQuickReceive lwqr)
        {
            int ret = -1; //assume failure

            if (_fileNum != 0)
            {
                var r = new GenericRecord<LienWaiverQuickReceive>(_fileNum, _dataFolder, 13, LWQuickReceiveDataMapper);
                r.Data = new LienWaiverQuickReceive();
                r.Data.LWQuickReceiveId = lwqr.LWQuickReceiveId;
                if (r.FetchEQ(0, true))
                {
                    if (r.Data.DateTimeStamp.Equals(lwqr.DateTimeStamp))
                    {
                        // The caller's object replaces the fetched data so that Update writes its
                        // values; FetchEQ(0) then reads the record back by key to confirm it.
                        r.Data = lwqr;
                        r.Update();
                        if (r.FetchEQ(0))
                        {
                            ret = 0;
                        }
                    }
                    else
                    {
                        r.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  Lien waiver quick receive has changed."), r.Data);
                    }
                }
                else
                {
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  Lien waiver quick receive has changed."), (LienWaiverQuickReceive)null);
                }
            }
            return ret;
        }

        /// <summary>
        /// Draws the next ID from the header before inserting, so the counter has already advanced
        /// even when the insert does not succeed.
        /// </summary>
        public void Add(LienWaiverQuickReceive lwqr)
        {
            if (_fileNum != 0)
            {
                Boolean s;

                var r = new GenericRecord<LienWaiverQuickReceive>(_fileNum, _dataFolder, 13, LWQuickReceiveDataMapper);
                r.Data = lwqr;
                //Get the current APIGeneral record since it contains the next report number to use
                var h = new GenericHeader<APIGeneral>(_fileNum, _dataFolder, 1, APIGenDataMapper);
                h.Data = new APIGeneral();
                if (!h.FetchCurrent(true))
                {
                    throw new DataException("Data Conflict:  Cannot retrieve last Certified Report ID.");
                }
                // For example, LastInvLWQuickReceive 41 becomes 42, which is saved to the header
                // and assigned to the new record.
                h.Data.LastInvLWQuickReceive = h.Data.LastInvLWQuickReceive + 1;

                r.Data.LWQuickReceiveId = h.Data.LastInvLWQuickReceive;
                h.Update();
                h.ReleaseCurrent();
                try
                {
                    // Any exception from Insert is discarded. Success is judged only by the
                    // FetchEQ that follows, which throws DataException when the record with the
                    // new ID cannot be read back.
                    r.Insert();
                }
                catch (System.Exception)
                {
                }
                s = r.FetchEQ(0);
                if (!s)
                {
                    throw new DataException(string.Format("Data Conflict: Certified Report could not be added."));
                }
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Closes the folder only on an explicit Dispose and only if OpenSession has created
            // it.
            if (disposing && _dataFolder != null) _dataFolder.Close();
        }


        #endregion
    }
}
