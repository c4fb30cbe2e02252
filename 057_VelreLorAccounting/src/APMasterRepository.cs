using System;
using VelreLor.Accounting.DAL;
using VelreLor.Accounting.DAL.DataMappers;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System.Collections.Generic;
using System.Data;

namespace VelreLor.Accounting
{
    /// <summary>
    /// Repository for AP-related entities in MASTER database.
    /// </summary>
    public class APMasterRepository : IAPMasterRepository, IDisposable
    {
        DataFolder _dataFolder;
        int _fileNum;

        /// <summary>
        /// With this constructor OpenSession must be called first. Until then _fileNum is 0, and
        /// most methods return null, an empty list or -1 without reading.
        /// </summary>
        public APMasterRepository() { }

        public APMasterRepository(IPervasiveConnect connection)
        {
            // Binds the repository to the file number the connection reports for MASTER.APM.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.APM"));
        }

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        APComplianceSettingsDataMapper _apComplianceSettingsDataMapper;
        /// <summary>
        /// Mappers are created on first use and kept for the life of the repository, so all calls
        /// share one instance per mapper type.
        /// </summary>
        private APComplianceSettingsDataMapper APComplianceSettingsDataMapper
        {
            get
            {
                if (_apComplianceSettingsDataMapper == null)
                {
                    _apComplianceSettingsDataMapper = new APComplianceSettingsDataMapper();
                }
                return _apComplianceSettingsDataMapper;
            }
        }

        /// <summary>
        /// Gets the AP Compliance settings from the database.
        /// </summary>
        /// <returns>The AP Compliance setting for the current organization.</returns>
        public IAPComplianceSettings GetAPComplianceSettings()
        {
            if (_fileNum != 0)
            {
                // Record identifier 2 is the first APA record, which holds the settings. Null is
                // returned when no file is open or that record can't be read.
                var record = new GenericHeader<APComplianceSettings>(_fileNum, _dataFolder, 2, APComplianceSettingsDataMapper);  //first APA record
                record.Data = new APComplianceSettings();
                if (record.FetchCurrent())
                {
                    return record.Data;
                }
            }
            return null;
        }

        APEFTSettingsDataMapper _apEFTSettingsDataMapper;
        private APEFTSettingsDataMapper APEFTSettingsDataMapper
        {
            get
            {
                if (_apEFTSettingsDataMapper == null)
                {
                    _apEFTSettingsDataMapper = new APEFTSettingsDataMapper();
                }
                return _apEFTSettingsDataMapper;
            }
        }

        /// <summary>
        /// Gets the AP EFT settings from the database.
        /// </summary>
        /// <returns>The AP EFT setting for the current organization.</returns>
        [System.CLSCompliant(false)]
        public IAPEFTSettings GetAPEFTSettings()
        {
            if (_fileNum != 0)
            {
                // This reads the same first APA record as the compliance settings, mapped here to
                // the EFT fields.
                var record = new GenericHeader<APEFTSettings>(_fileNum, _dataFolder, 2, APEFTSettingsDataMapper);  //first APA record
                record.Data = new APEFTSettings();
                if (record.FetchCurrent())
                {
                    return record.Data;
                }
            }
            return null;
        }

        APMSettingsDataMapper _apmSettingsDataMapper;
        private APMSettingsDataMapper APMSettingsDataMapper
        {
            get
            {
                if (_apmSettingsDataMapper == null)
                {
                    _apmSettingsDataMapper = new APMSettingsDataMapper();
                }
                return _apmSettingsDataMapper;
            }
        }

        /// <summary>
        /// Gets the AP settings from the database.
        /// </summary>
        /// <returns>The AP settings for the current organization.</returns>
        public IAPMSettings GetAPMSettings()
        {
            if (_fileNum != 0)
            {
                // This reads the same first APA record again, mapped here to the general AP
                // settings.
                var record = new GenericHeader<APMSettings>(_fileNum, _dataFolder, 2, APMSettingsDataMapper);  //first APA record
                record.Data = new APMSettings();
                if (record.FetchCurrent())
                {
                    return record.Data;
                }
            }
            return null;
        }

        VendorComboItemDataMapper _vendorComboItemDataMapper;
        private VendorComboItemDataMapper VendorComboItemDataMapper
        {
            get
            {
                if (_vendorComboItemDataMapper == null)
                {
                    _vendorComboItemDataMapper = new VendorComboItemDataMapper();
                }
                return _vendorComboItemDataMapper;
            }
        }

        /// <summary>
        /// Gets the active vendors from the database.
        /// </summary>
        /// <returns>The list of vendors.</returns>
        public IEnumerable<IVendorComboItem> GetVendorComboItems()
        {
            var list = new List<IVendorComboItem>();
            if (_fileNum != 0)
            {
                var record = new GenericRecord<VendorComboItem>(_fileNum, _dataFolder, 9, VendorComboItemDataMapper);
                record.Data = new VendorComboItem();
                // Index 28 gives the list in vendor index order. Employee vendors (type 6) and
                // inactive vendors are left out.
                if (record.FetchFirst(28))  //Vendor index
                {
                    do
                    {
                        if (record.Data.Type != 6 && !(record.Data.Inactive))  //VendorType.Employee = 6
                        {
                            list.Add(record.Data);
                            // A new object is created only after an add, so skipped rows reuse the
                            // buffer object and never reach the list.
                            record.Data = new VendorComboItem();
                        }
                    } while (record.FetchNext(28));
                }
            }
            return list;
        }

        /// <summary>
        /// Gets the VendorComboItem object for a given Vendor Code.
        /// </summary>
        /// <param name="vendor">The Vendor Code to find.</param>
        /// <returns>A Vendor object.</returns>
        public IVendorComboItem GetVendorComboItemByVendor(string vendor)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<VendorComboItem>(_fileNum, _dataFolder, 9, VendorComboItemDataMapper);
                record.Data = new VendorComboItem();
                record.Data.Vendor = vendor;
                // This is an exact match on the vendor code via index 0, and null is returned when
                // the vendor is not found.
                if (record.FetchEQ(0))
                {
                    return record.Data;
                }
            }
            return null;
        }

        VendorInsuranceFlatDataMapper _vendorInsuranceDataMapper;
        private VendorInsuranceFlatDataMapper VendorInsuranceDataMapper
        {
            get
            {
                if (_vendorInsuranceDataMapper == null)
                {
                    _vendorInsuranceDataMapper = new VendorInsuranceFlatDataMapper();
                }
                return _vendorInsuranceDataMapper;
            }
        }

        /// <summary>
        /// Gets the Vendor Insurance for a given Vendor Code.
        /// </summary>
        /// <param name="vendor">The Vendor Code to find.</param>
        /// <returns></returns>
        public IVendorInsuranceFlat GetVendorInsuranceByVendor(string vendor)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<VendorInsuranceFlat>(_fileNum, _dataFolder, 9, VendorInsuranceDataMapper);
                record.Data = new VendorInsuranceFlat();
                record.Data.Vendor = vendor;
                // This is an exact match on the vendor code via index 0, and null is returned when
                // the vendor is not found.
                if (record.FetchEQ(0))
                {
                    return record.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the vendor insurance from the current buffer in the Requester.
        /// </summary>
        /// <returns>A populated VendorInsuranceFlat object from the buffer.</returns>
        public IVendorInsuranceFlat GetVendorInsuranceFromRecordBuffer()
        {
            try
            {
                if (_fileNum != 0)
                {
                    var record = new GenericRecord<VendorInsuranceFlat>(_fileNum, _dataFolder, 9, VendorInsuranceDataMapper);
                    record.Data = new VendorInsuranceFlat();
                    // Reads whatever vendor row is currently in the shared record buffer rather
                    // than fetching by key. Returns null when no file is open.
                    record.GetDataFromRecordBuffer();
                    return record.Data;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return null;
        }

        /// <summary>
        /// Puts the given Vendor Insurance object into the current record buffer.
        /// For code generators such as Swift that don't automatically update the buffer.
        /// </summary>
        /// <param name="vif">A populated VendorInsuranceFlat object to be put into the buffer.</param>
        public void PutDataToRecordBuffer(VendorInsuranceFlat vif)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<VendorInsuranceFlat>(_fileNum, _dataFolder, 9, VendorInsuranceDataMapper);
                record.Data = vif;
                // Writes vif into the shared record buffer without saving it, so a later buffer
                // read returns these values.
                record.PutDataToRecordBuffer();
            }
        }

        /// <summary>
        /// Updates the given VendorInsurance object.
        /// This method is necessary to specify which index is used for the Update.
        /// </summary>
        /// <param name="vif">A populated VendorInsurance object.</param>
        /// <returns>0 if successful, or negative 1 if not.</returns>
        public int Update(IVendorInsuranceFlat vif)
        {
            var ret = -1;
            if (_fileNum != 0)
            {
                var record = new GenericRecord<IVendorInsuranceFlat>(_fileNum, _dataFolder, 9, VendorInsuranceDataMapper);
                record.Data = new VendorInsuranceFlat();
                record.Data.Vendor = vif.Vendor;
                // The row is fetched with a lock, so the timestamp comparison and the write happen
                // against a record no one else can change in between.
                if (record.FetchEQ(0, true))  // (record, lock)
                {
                    // If the stored timestamp differs from the caller's copy, someone else saved
                    // the vendor since it was read. Nothing is written and -1 is returned.
                    if (record.Data.DateTimeStamp.Equals(vif.DateTimeStamp))  // the record did not change
                    {
                        record.Data = vif;
                        record.Update();  //with this normal mode of operation...
                        // Fetching again without the lock releases it. The method reports 0 only
                        // if this fetch also succeeds.
                        if (record.FetchEQ(0))  //release the lock
                        {
                            ret = 0;
                        }
                    }
                    // else let the data conflict return negative 1
                }
            }
            return ret;
        }

        public VendorInsuranceMgr GetVendorInsuranceForJob(string job, int jcmFileNum)
        {
            VendorInsuranceMgr mgr = new VendorInsuranceMgr(this);
            // Commitment files are opened on the job cost file number passed in. Vendor insurance
            // stays on this repository's file.
            var ciRecord = new GenericRecord<CommitmentItemLookup>(jcmFileNum, _dataFolder, 13, new CommitmentItemLookupDataMapper());
            var ccRecord = new GenericRecord<CommitmentComboItem>(jcmFileNum, _dataFolder, 12, new CommitmentComboItemDataMapper());
            var record = new GenericRecord<IVendorInsuranceFlat>(_fileNum, _dataFolder, 9, VendorInsuranceDataMapper);
            record.Data = new VendorInsuranceFlat();
            ccRecord.Data = new CommitmentComboItem();
            ciRecord.Data = new CommitmentItemLookup();
            ciRecord.Data.Job = job;
            // Index 30 orders commitment items by job, so the GE fetch lands on the first item for
            // this job. The loop stops at the first item whose job differs; this comparison is
            // case-sensitive.
            if (ciRecord.FetchGE(30))  //JCMCommitmentItemJob
            {
                while (ciRecord.Data.Job.Equals(job))
                {
                    ccRecord.Data.Commitment = ciRecord.Data.Commitment;
                    // Each commitment item is mapped to its commitment to get the vendor, and then
                    // to that vendor's insurance row. A vendor on several items is passed to
                    // mgr.Add once per item.
                    if (ccRecord.FetchEQ(0))  //JCCommitmentCommitment
                    {
                        record.Data.Vendor = ccRecord.Data.Vendor;  //we already have the Parent ID (Commitment) for the Vendor
                        if (record.FetchEQ(0))  //APVendorVendor
                       {
                            mgr.Add(record.Data);
                            // A fresh object is used after each add, so the instance already
                            // handed to the manager is not overwritten by the next fetch.
                            record.Data = new VendorInsuranceFlat();
                        }
                        // The scan also ends when no further item exists on index 30. A failed
                        // commitment lookup ends it as well.
                        if (!ciRecord.FetchGT(30))
                        {
                            break;  //job matching failed or EOF encountered
                        }

                    }
                    else
                    {
                        break;
                    }
                }
            }
            return mgr;
        }

        /// <summary>
        /// Gets the VendorInsuranceMgr by vendor.
        /// </summary>
        /// <param name="vendor">The Vendor Code to filter on.</param>
        /// <returns>A populated VendorInsuranceMgr object.</returns>
        public VendorInsuranceMgr GetVendorInsuranceMgrByVendor(string vendor)
        {
            VendorInsuranceMgr mgr = new VendorInsuranceMgr(this);
            // The manager is returned even when the vendor has no insurance row; it is then empty.
            var record = GetVendorInsuranceByVendor(vendor);
            if (record != null)
                mgr.Add(record);
            return mgr;
        }

        APVendorDataMapper _vendorDataMapper;
        private APVendorDataMapper VendorDataMapper
        {
            get
            {
                if (_vendorDataMapper == null)
                {
                    _vendorDataMapper = new APVendorDataMapper();
                }
                return _vendorDataMapper;
            }
        }

        /// <summary>
        /// Gets the Vendor Type for a given Vendor.
        /// </summary>
        /// <param name="vendor">The vendor to find.</param>
        /// <returns>The Vendor Type, or negative 1 if the vendor could not be found.</returns>
        public short GetVendorType(string vendor)
        {
            var record = new GenericRecord<APVendor>(_fileNum, _dataFolder, 9, VendorDataMapper);
            record.Data = new APVendor();
            record.Data.Vendor = vendor;
            // The vendor type is read from the vendor with exactly the given code. -1 is
            // returned when no such vendor exists.
            if (record.FetchEQ(0))
            {
                return record.Data.Type;
            }
            return -1;
        }

        public short GetVendorTypeFromRecordBuffer()
        {
            var record = new GenericRecord<APVendor>(_fileNum, _dataFolder, 9, VendorDataMapper);
            record.Data = new APVendor();
            // Takes the type from the vendor row already in the shared buffer; no fetch is made.
            record.GetDataFromRecordBuffer();
            return record.Data.Type;
        }

        /// <summary>
        /// Gets the vendor compliance email addresses for a given vendor.
        /// </summary>
        /// <param name="vendor">The Vendor Code of the vendor.</param>
        /// <param name="email1">An output parameter for the first vendor contact email. Set to empty if not found.</param>
        /// <param name="email2">An output parameter for the second vendor contact email. Set to empty if not found.</param>
        public void GetVendorContactEmails(string vendor, out string email1, out string email2)
        {
            var record = new GenericRecord<APVendor>(_fileNum, _dataFolder, 9, VendorDataMapper);
            record.Data = new APVendor();
            record.Data.Vendor = vendor;
            if (record.FetchEQ(0))
            {
                email1 = record.Data.Contact1Email;
                email2 = record.Data.Contact2Email;
                return;
            }
            // When no vendor row is found, both outputs are set to empty strings, never null.
            email1 = email2 = "";  //to avoid unassigned compiler warning
        }

        public string GetVendorABGUID(string vendor)
        {
            var record = new GenericRecord<APVendor>(_fileNum, _dataFolder, 9, VendorDataMapper);
            record.Data = new APVendor();
            record.Data.Vendor = vendor;
            if (record.FetchEQ(0))
            {
                return record.Data.ABCompanyID;
            }
            // An empty string is returned when no vendor row is found.
            return "";
        }

        public bool LockVendor(string vendor)
        {
            var ret = false;
            if (_fileNum != 0)
            {
                var record = new GenericRecord<APVendor>(_fileNum, _dataFolder, 9, VendorDataMapper);
                record.Data = new APVendor();
                record.Data.Vendor = vendor;
                // Returns false when no file is open or the lock can't be taken.
                ret = record.LockRecord();
            }
            return ret;
        }

        VendorMiscFlatDataMapper _vendorMiscDataMapper;
        private VendorMiscFlatDataMapper VendorMiscDataMapper
        {
            get
            {
                if (_vendorMiscDataMapper == null)
                {
                    _vendorMiscDataMapper = new VendorMiscFlatDataMapper();
                }
                return _vendorMiscDataMapper;
            }
        }

        public IVendorMiscFlat GetVendorMiscByID(double id)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<VendorMiscFlat>(_fileNum, _dataFolder, 22, VendorMiscDataMapper);
                record.Data = new VendorMiscFlat();
                record.Data.VMId = id;
                // This is an exact match on the Vendor Misc ID, and null is returned if none
                // exists.
                if (record.FetchEQ(0))
                {
                    return record.Data;
                }
            }
            return null;
        }

        public IEnumerable<IVendorMiscFlat> GetVendorMiscByVendor(string vendor)
        {
            var list = new List<IVendorMiscFlat>();
            if (_fileNum != 0)
            {
                var record = new GenericRecord<VendorMiscFlat>(_fileNum, _dataFolder, 22, VendorMiscDataMapper);
                record.Data = new VendorMiscFlat();
                record.Data.VMVendor = vendor;
                // The ID is set to 0 so the GE fetch on the vendor index starts from the lowest ID
                // for this vendor.
                record.Data.VMId = 0;  // GenericRecord.FetchGE doesn't work otherwise
                if (record.FetchGE(54))  // VMVendor
                {
                    // The scan ends at the first record whose vendor differs, compared
                    // case-insensitively, or at end of file.
                    while(string.Compare(record.Data.VMVendor, vendor, true) == 0)
                    {
                        list.Add(record.Data);
                        record.Data = new VendorMiscFlat();
                        if (!record.FetchNext(54))
                        {
                            break;  // EOF or an error occurred so exit loop
                        }
                    }
                }
            }
            return list;
        }

        public void Initialize(IVendorMiscFlat vm)
		{
            if (_fileNum != 0)
            {
                const int idxCtlRecord = 1;
                // Record 1 of the master file is the processing control record that holds the
                // running Vendor Misc ID counter.
                var record = new GenericHeader<APProcessingControls>(_fileNum, _dataFolder, idxCtlRecord, new APProcessingControlsDataMapper());
                record.Data = new APProcessingControls();
                // The control record is read and held, bumped, written back and released in that
                // order, so that two callers cannot hand out the same ID. For example, if
                // LastVendorMiscID is 41, vm receives 42 and the control record stores 42.
                if (record.FetchCurrent(true))  //read and hold control record
                {
                    record.Data.LastVendorMiscID += 1;
                    vm.VMId = (uint)record.Data.LastVendorMiscID;
                    record.Update();
                    record.ReleaseCurrent();
                }
                else
                    throw new DataException("Data Conflict:  Cannot retrieve last Vendor Misc Compliance ID.");
            }
        }

        public void Remove(IVendorMiscFlat vm)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<IVendorMiscFlat>(_fileNum, _dataFolder, 22, VendorMiscDataMapper);  //0=VendorMisc_idx
                record.Data = new VendorMiscFlat();
                record.Data.VMId = vm.VMId;
                // The record is read with a lock so that the timestamp check and the delete see
                // the same row. A missing record is ignored without error.
                if (record.FetchEQ(0, true))  // lock the record.
                {
                    if (record.Data.DateTimeStamp.Equals(vm.DateTimeStamp))  // the record did not change
                    {
                        record.Delete();
                    }
                    else
                    {
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException($"Data Conflict:  Vendor Misc Compliance has changed.", record.Data);
                    }
                }
            }
        }

        public int Update(IVendorMiscFlat vm)
        {
            var ret = -1;
            if (_fileNum != 0)
            {
                var record = new GenericRecord<IVendorMiscFlat>(_fileNum, _dataFolder, 22, VendorMiscDataMapper);  //0=VendorMisc_idx
                record.Data = new VendorMiscFlat();
                record.Data.VMId = vm.VMId;
                // Result rules: a missing record throws with no object, a changed timestamp
                // unlocks and throws with the stored record, and success returns 0. The value -1
                // comes back only when no file is open or the releasing fetch fails.
                if (record.FetchEQ(0, true))  // lock the record.
                {
                    if (record.Data.DateTimeStamp.Equals(vm.DateTimeStamp))  // the record did not change
                    {
                        record.Data = vm;
                        record.Update();  //with this normal mode of operation...
                        // Fetching again without the lock flag releases the lock taken by the
                        // locked fetch.
                        if (record.FetchEQ(0))  //release the lock
                        {
                            ret = 0;
                        }
                    }
                    else
                    {
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException($"Data Conflict:  Vendor Misc Compliance has changed.", record.Data);
                    }
                }
                else
                {
                    throw new DataConflictWithObjectException($"Data Conflict:  Vendor Misc Compliance has changed.", null);
                }

            }
            return ret;
        }

        public void Add(IVendorMiscFlat vm)
        {
            // An ID of 0 means Initialize has not been called. In that case nothing is inserted
            // and no error is raised.
            if (_fileNum != 0 && vm.VMId > 0)
            {
                var record = new GenericRecord<IVendorMiscFlat>(_fileNum, _dataFolder, 22, VendorMiscDataMapper);  //0=VendorMisc_idx
                record.Data = vm;
                record.Insert();
                // The fetch after Insert confirms that the new row can be read back by its ID. If
                // it can't, the add is reported as a conflict.
                if (!record.FetchEQ(0))
                {
                    throw new DataException($"Data Conflict: Vendor Misc Compliance could not be added.");
                }
            }
        }

        APInvoiceDataMapper _apInvoiceDataMapper;
        private APInvoiceDataMapper InvoiceDataMapper
        {
            get
            {
                if (_apInvoiceDataMapper == null)
                {
                    _apInvoiceDataMapper = new APInvoiceDataMapper();
                }
                return _apInvoiceDataMapper;
            }
        }

        /// <summary>
        /// Gets an AP invoice.
        /// </summary>
        /// <param name="vendor">The Vendor Code of the vendor on the invoice.</param>
        /// <param name="invoice">The invoice number to find.</param>
        /// <returns>The AP invoice, fully populated.</returns>
        [System.CLSCompliant(false)]
        public IAPInvoice GetAPInvoice(string vendor, string invoice)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<APInvoice>(_fileNum, _dataFolder, 1, InvoiceDataMapper);
                record.Data = new APInvoice();
                record.Data.Vendor = vendor;
                record.Data.Invoice = invoice;
                // This is an exact match on vendor and invoice, and null is returned if either
                // does not match.
                if (record.FetchEQ(0))
                {
                    return record.Data;
                }
            }
            return null;
        }

        public IEnumerable<IAPInvoice> GetAPInvoicesByDate(DateTime cutoffDate)
        {
            var list = new List<IAPInvoice>();
            if (_fileNum != 0)
            {
                var record = new GenericRecord<IAPInvoice>(_fileNum, _dataFolder, 1, InvoiceDataMapper);
                record.Data = new APInvoice();
                // This is a full scan in index 0 order. An invoice dated exactly on the cutoff is
                // included.
                if (record.FetchFirst(0)) // APInvoiceVendor (APInvoice.DAT, Idx 0
                {
                    while (true)
                    {
                        if (record.Data.InvoiceDate >= cutoffDate)
                        {
                            list.Add(record.Data);
                            record.Data = new APInvoice();
                        }
                        if (!record.FetchNext(0))
                        {
                            break; // eof
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Clears every lien waiver reference equal to lienWaiverId on the open and paid
        /// distributions of one vendor and invoice, setting each to 0. Other references are left as
        /// they are.
        /// </summary>
        public void RemoveLienWaiverIdFromInvoice(string invoice, string vendor, double lienWaiverId)
        {
            if (_fileNum != 0)
            {
                var recOpenDist = new GenericRecord<IOpenDistribution>(_fileNum, _dataFolder, 2, OpenDistributionMapper);
                recOpenDist.Data = new OpenDistribution();
                recOpenDist.Data.Vendor = vendor;
                recOpenDist.Data.Invoice = invoice;
                // Each distribution is read with a lock, starting at the first key at or after
                // vendor and invoice. The scan stops once either field differs, compared
                // case-insensitively, or at end of file.
                var ok = recOpenDist.FetchGE(0, true); // (APOpenDistVendor 'Idx 0', lock)
                while (ok && recOpenDist.Data.Invoice.Equals(invoice, System.StringComparison.CurrentCultureIgnoreCase)
                          && recOpenDist.Data.Vendor.Equals(vendor, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    var record_updated = false;
                    // The ID is a double and is matched exactly. Six fields on an open
                    // distribution can hold the waiver, and any or all of them may match.
                    if (recOpenDist.Data.PostCondLienWaiverId.Equals(lienWaiverId))
                    {
                        record_updated = true;
                        recOpenDist.Data.PostCondLienWaiverId = 0;
                    }
                    if (recOpenDist.Data.PostUncondLienWaiverId.Equals(lienWaiverId))
                    {
                        record_updated = true;
                        recOpenDist.Data.PostUncondLienWaiverId = 0;
                    }
                    if (recOpenDist.Data.SelectCondLienWaiverId.Equals(lienWaiverId))
                    {
                        record_updated = true;
                        recOpenDist.Data.SelectCondLienWaiverId = 0;
                    }
                    if (recOpenDist.Data.SelectUncondLienWaiverId.Equals(lienWaiverId))
                    {
                        record_updated = true;
                        recOpenDist.Data.SelectUncondLienWaiverId = 0;
                    }
                    if (recOpenDist.Data.OverrideCondLienWaiverId.Equals(lienWaiverId))
                    {
                        record_updated = true;
                        recOpenDist.Data.OverrideCondLienWaiverId = 0;
                    }
                    if (recOpenDist.Data.OverrideUncondLienWaiverId.Equals(lienWaiverId))
                    {
                        record_updated = true;
                        recOpenDist.Data.OverrideUncondLienWaiverId = 0;
                    }
                    // A record is written only if at least one of its fields was cleared.
                    if (record_updated)
                    {
                        recOpenDist.Update();
                    }
                    ok = recOpenDist.FetchNext(0, true);
                }
                // Now fix paid distributions
                var recPaidDist = new GenericRecord<IPaidDistribution>(_fileNum, _dataFolder, 6, PaidDistributionMapper);
                recPaidDist.Data = new PaidDistribution();
                recPaidDist.Data.Vendor = vendor;
                recPaidDist.Data.Invoice = invoice;
                // Paid distributions carry only the conditional and unconditional waiver fields,
                // and they are scanned the same way as the open ones.
                ok = recPaidDist.FetchGE(0, true); // (APPaidDistVendor 'Idx 0', lock)
                while (ok && recPaidDist.Data.Invoice.Equals(invoice, System.StringComparison.CurrentCultureIgnoreCase)
                          && recPaidDist.Data.Vendor.Equals(vendor, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    var record_updated = false;
                    if (recPaidDist.Data.CondLienWaiverId.Equals(lienWaiverId))
                    {
                        record_updated = true;
                        recPaidDist.Data.CondLienWaiverId = 0;
                    }
                    if (recPaidDist.Data.UncondLienWaiverId.Equals(lienWaiverId))
                    {
                        record_updated = true;
                        recPaidDist.Data.UncondLienWaiverId = 0;
                    }
                    if (record_updated)
                    {
                        recPaidDist.Update();
                    }
                    ok = recPaidDist.FetchNext(0, true);
                }
            }
        }

        CreditCardListItemDataMapper _creditCardListItemMapper;
        private CreditCardListItemDataMapper CreditCardListItemMapper
        {
            get
            {
                if (_creditCardListItemMapper == null)
                {
                    _creditCardListItemMapper = new CreditCardListItemDataMapper();
                }
                return _creditCardListItemMapper;
            }
        }

        /// <summary>
        /// Gets all credit card list items.
        /// </summary>
        /// <returns>The list of credit card items, populated from the database.</returns>
        public IEnumerable<ICreditCardListItem> GetCreditCardListItems()
        {
            var list = new List<ICreditCardListItem>();
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ICreditCardListItem>(_fileNum, _dataFolder, 19, CreditCardListItemMapper);
                record.Data = new CreditCardListItem();
                // Walks index 43 and keeps only active cards. The object is replaced only after an
                // add, so inactive rows are overwritten by the next fetch.
                if (_fileNum != 0 && record.FetchFirst(43)) // idx: PMTHFYCOMB6 (APCreditCard, fileNum = 19, idxNum = 43)
                {
                    while (true)
                    {
                        if (!record.Data.Inactive)
                        {
                            list.Add(record.Data);
                            record.Data = new CreditCardListItem();
                        }

                        if (!record.FetchNext(43))
                        {
                            break; // eof
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Gets a credit card list item corresponding to the credit card ID passed into the function.
        /// </summary>
        /// <param name="creditCardId">The credit card ID of the credit card to find.</param>
        /// <returns>The credit card if found, otherwise null.</returns>
        public ICreditCardListItem GetCreditCardListItemByCreditCardId(double creditCardId)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ICreditCardListItem>(_fileNum, _dataFolder, 19, CreditCardListItemMapper);
                record.Data = new CreditCardListItem();
                record.Data.CreditCardID = creditCardId;
                // This is an exact match on the card ID via index 0, and null is returned when no
                // card matches.
                if (record.FetchEQ(0)) // idx: PMTHIDCOMB4 (APCreditCard, fileNum = 19, idxNum = 0)
                {
                    return record.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets a credit card list item corresponding to the credit card name (unique) passed into the function.
        /// </summary>
        /// <param name="creditCard">The credit name of the card to find.</param>
        /// <returns>The credit card if found, otherwise null.</returns>
        public ICreditCardListItem GetCreditCardListItemByCreditCard(string creditCard)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ICreditCardListItem>(_fileNum, _dataFolder, 19, CreditCardListItemMapper);
                record.Data = new CreditCardListItem();
                record.Data.CreditCard = creditCard;
                // The card name is looked up on index 43 rather than the ID index.
                if (record.FetchEQ(43)) // idx: PMTHFYCOMB6 (APCreditCard, fileNum = 19, idxNum = 43)
                {
                    return record.Data;
                }
            }
            return null;
        }

        CheckPaymentLookupDataMapper _checkPaymentLookupDataMapper;
        private CheckPaymentLookupDataMapper CheckPaymentLookupMapper
        {
            get
            {
                if (_checkPaymentLookupDataMapper == null)
                {
                    _checkPaymentLookupDataMapper = new CheckPaymentLookupDataMapper();
                }
                return _checkPaymentLookupDataMapper;
            }
        }

        /// <summary>
        /// Gets the Payment ID corresponding to the given BankAccount and Check number passed into the function.
        /// </summary>
        /// <param name="bankAccount">The bank account from which the check was sent.</param>
        /// <param name="check">The check number.</param>
        /// <returns>A Payment ID, if found.  Otherwise, 0.</returns>
        [System.CLSCompliant(false)]
        public double GetPaymentIdForBankAccountAndCheck(string bankAccount, uint check)
        {
            var paymentId = 0.0;
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ICheckPaymentLookup>(_fileNum, _dataFolder, 4, CheckPaymentLookupMapper);
                record.Data = new CheckPaymentLookup();
                record.Data.BankAccount = bankAccount;
                record.Data.Check = check;
                // This is an exact key match on bank account and check number. A miss leaves the
                // ID at 0.
                if (record.FetchEQ(0)) // idx: PMTHIDCOMB4 (APCheck, fileNum = 4, idxNum = 0)
                {
                    paymentId = record.Data.PaymentID;
                }
            }
            return paymentId;
        }

        CreditCardPaymentLookupDataMapper _creditCardPaymentLookupDataMapper;
        private CreditCardPaymentLookupDataMapper CreditCardPaymentLookupMapper
        {
            get
            {
                if (_creditCardPaymentLookupDataMapper == null)
                {
                    _creditCardPaymentLookupDataMapper = new CreditCardPaymentLookupDataMapper();
                }
                return _creditCardPaymentLookupDataMapper;
            }
        }

        /// <summary>
        /// Gets the Payment ID for a given credit card (credit card ID) charge, then matches it to the corresponding reference number.
        /// </summary>
        /// <param name="creditCardId">The credit card ID.</param>
        /// <param name="reference">The credit card (charge) reference number which was recorded when payment was made.</param>
        /// <returns>The Payment ID if found, otherwise 0.</returns>
        public double GetPaymentIdForCreditCardPaymentByCreditCardIdAndReference(double creditCardId, string reference)
        {
            var paymentId = 0.0;
            if (_fileNum != 0)
            {
                var record = new GenericRecord<ICreditCardPaymentLookup>(_fileNum, _dataFolder, 17, CreditCardPaymentLookupMapper);
                record.Data = new CreditCardPaymentLookup();
                record.Data.CreditCardID = creditCardId;
                record.Data.CreditCardReferenceNum = reference;
                // FetchGE can land on a later key, so card ID and reference are both checked
                // again. A reference that matches case-insensitively counts as found, and 0 means
                // no payment.
                if(record.FetchGE(45) && record.Data.CreditCardID == creditCardId  // APCreditPmtCredxRefx
                    && record.Data.CreditCardReferenceNum.Equals(reference, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    paymentId = record.Data.PaymentID;
                }
            }
            return paymentId;
        }

        ElectronicPaymentLookupDataMapper _electronicPaymentLookupDataMapper;
        private ElectronicPaymentLookupDataMapper ElectronicPaymentLookupMapper
        {
            get
            {
                if (_electronicPaymentLookupDataMapper == null)
                {
                    _electronicPaymentLookupDataMapper = new ElectronicPaymentLookupDataMapper();
                }
                return _electronicPaymentLookupDataMapper;
            }
        }

        /// <summary>
        /// Gets the Payment ID corresponding to the given BankAccount and electronic reference passed into the function.
        /// </summary>
        /// <param name="bankAccount">The bank account from which the payment was sent.</param>
        /// <param name="reference">The electronic reference number.</param>
        /// <returns>A Payment ID, if found.  Otherwise, 0.</returns>
        public double GetPaymentIdForElectronicPaymentByBankAccountAndReference(string bankAccount, string reference)
        {
            var paymentId = 0.0;
            if (_fileNum != 0)
            {
                var record = new GenericRecord<IElectronicPaymentLookup>(_fileNum, _dataFolder, 18, ElectronicPaymentLookupMapper);
                record.Data = new ElectronicPaymentLookup();
                record.Data.BankAccount = bankAccount;
                record.Data.ElectronicReferenceNum = reference;
                // The GE fetch may return the next bank account or reference, so both are compared
                // again, case-insensitively. Otherwise 0 is returned.
                if (record.FetchGE(47) && record.Data.BankAccount.Equals(bankAccount, System.StringComparison.CurrentCultureIgnoreCase)
                    && record.Data.ElectronicReferenceNum.Equals(reference, System.StringComparison.CurrentCultureIgnoreCase)) // APElecPmtBankxRefx
                 {
                    paymentId = record.Data.PaymentID;
                }
            }
            return paymentId;
        }

        PaidDistributionDataMapper _paidDistributionDataMapper;
        private PaidDistributionDataMapper PaidDistributionMapper
        {
            get
            {
                if (_paidDistributionDataMapper == null)
                {
                    _paidDistributionDataMapper = new PaidDistributionDataMapper();
                }
                return _paidDistributionDataMapper;
            }
        }

        /// <summary>
        /// Gets a list of Paid Distributions for a given vendor and invoice.
        /// </summary>
        /// <param name="vendor">The Vendor Code of the vendor on the invoice.</param>
        /// <param name="invoice">The invoice number to find.</param>
        /// <returns>A list of Paid Distributions, if found.  Otherwise, an empty list.</returns>
        public IEnumerable<IPaidDistribution> GetPaidDistributions(string vendor, string invoice)
        {
            var list = new List<IPaidDistribution>();
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PaidDistribution>(_fileNum, _dataFolder, 6, PaidDistributionMapper);
                record.Data = new PaidDistribution();
                record.Data.Vendor = vendor;
                record.Data.Invoice = invoice;
                // Payment ID and sequence are zeroed so the GE fetch on index 0 starts from the
                // lowest trailing key values for this vendor and invoice.
                record.Data.PaymentID = 0;
                record.Data.DistSeq = 0;
                // Start the fetch by fetching the first invoice based on a case insensitive compare using the invoice number as a starting reference point.
                if (record.FetchGE(0)) // PRJPFX_APDPDI
                {
                    // Vendor and invoice are compared case-insensitively. The scan ends at the
                    // first record belonging to another pair, or when FetchNext fails.
                    while ((string.Compare(record.Data.Vendor, vendor, true) == 0) && (string.Compare(record.Data.Invoice, invoice, true) == 0))
                    {
                        list.Add(record.Data);
                        record.Data = new PaidDistribution();
                        if (!record.FetchNext(0)) // PRJPFX_APDPDI
                        {
                            // EOF or invalid gets punted
                            break;
                        }
                    }
                }
            }
            return list;
        }

        OpenDistributionDataMapper _openDistributionDataMapper;
        private OpenDistributionDataMapper OpenDistributionMapper
        {
            get
            {
                if (_openDistributionDataMapper == null)
                {
                    _openDistributionDataMapper = new OpenDistributionDataMapper();
                }
                return _openDistributionDataMapper;
            }
        }

        /// <summary>
        /// Gets a list of Open Distributions for a given vendor and invoice.
        /// </summary>
        /// <param name="vendor">The Vendor Code of the vendor on the invoice.</param>
        /// <param name="invoice">The invoice number to find.</param>
        /// <returns>A list of Open Distributions, if found.  Otherwise, an empty list.</returns>
        public IEnumerable<IOpenDistribution> GetOpenDistributions(string vendor, string invoice)
        {
            var list = new List<IOpenDistribution>();
            if (_fileNum != 0)
            {
                var record = new GenericRecord<OpenDistribution>(_fileNum, _dataFolder, 2, OpenDistributionMapper);
                record.Data = new OpenDistribution();
                record.Data.Vendor = vendor;
                record.Data.Invoice = invoice;
                // The sequence is zeroed so the GE fetch starts at the lowest sequence for this
                // vendor and invoice.
                record.Data.DistSequence = 0;
                // Start the fetch by fetching the first invoice based on a case insensitive compare using the invoice number as a starting reference point.
                if (record.FetchGE(0)) // MASTERAPOPDIVENDOR (PRJPFX_APODVN = 'APOPDIVENDOR' 'APOpenDist.dat', idx = 0)
                {
                    while ((string.Compare(record.Data.Vendor, vendor, true) == 0) && (string.Compare(record.Data.Invoice, invoice, true) == 0))
                    {
                        list.Add(record.Data);
                        record.Data = new OpenDistribution();
                        if (!record.FetchNext(0)) // MASTERAPOPDIVENDOR (PRJPFX_APODVN = 'APOPDIVENDOR' 'APOpenDist.dat', idx = 0)
                        {
                            // EOF or invalid gets punted
                            break;
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Updates the given Open Distribution object.
        /// This method is necessary to specify which index is used for the Update.
        /// </summary>
        /// <param name="dist">A populated Open Distribution object.</param>
        /// <returns>0 if successful, or negative 1 if not.</returns>
        [System.CLSCompliant(false)]
        public int Update(IOpenDistribution dist)
        {
            // Returns 0 only when the locked fetch finds the exact vendor, invoice and sequence.
            // Unlike the other Update overloads, no timestamp is compared here, so the caller's
            // values overwrite whatever is stored.
            var ret = -1;
            if (_fileNum != 0)
            {
                var record = new GenericRecord<IOpenDistribution>(_fileNum, _dataFolder, 2, OpenDistributionMapper);
                record.Data = new OpenDistribution();
                record.Data.Vendor = dist.Vendor;
                record.Data.Invoice = dist.Invoice;
                record.Data.DistSequence = dist.DistSequence;
                // MASTERAPVENANDVENDNAME 0=APOpenDist_idx, 
                if (record.FetchEQ(0, true) && (string.Compare(record.Data.Vendor, dist.Vendor, true) == 0)
                    && (string.Compare(record.Data.Invoice, dist.Invoice, true) == 0)
                    && record.Data.DistSequence == dist.DistSequence)
                {
                    record.Data = dist;
                    record.Update();  //with this normal mode of operation...
                    ret = 0;
                }
            }
            return ret;
        }

        public void Dispose ()
                {
            Dispose (true);
            GC.SuppressFinalize (this);
        }

        protected virtual void Dispose (bool disposing)
                {
        }
	}

}
