using System.Collections.Generic;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Linq;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Represents the concrete implementation of a repository for the PJDAddOn business object.
    /// </summary>
    public class PJDAddOnRepository : EnhancedRepositoryBase<PJDAddOn, PJDAddOnKey>, IPJDAddOnRepository
    {
        private PJDAddOnDataMapper _dataMapper;
        /// <summary>
        /// Gets the prefill AddOns for a job.
        /// </summary>
        /// <param name="jobIndex">Job index.</param>
        /// <returns>PreFill AddOn list.</returns>
        public IEnumerable<PJDAddOn> GetPrefillList(double jobIndex)
        {
            // Returns null, not an empty list, when no session is open. GetAddOnList does the
            // same, whereas RemoveMany returns an empty list.
            if (_fileNum == 0) { return null; }
            List<PJDAddOn> addOnList = new List<PJDAddOn>();

            GenericRecord<PJDAddOn> r = new GenericRecord<PJDAddOn>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDAddOn { Job_Index = jobIndex }
            };
            // Index 52 is positioned at the first record with this Job_Index. The loop stops at
            // the first record with a different job, which relies on that index ordering records
            // by Job_Index.
            var readResult = r.FetchGE(52);
            while (readResult && r.Data.Job_Index.Equals(jobIndex))
            {
                // Only add-ons with a Change_Request_Index of zero or less are kept for prefill.
                if (r.Data.Change_Request_Index <= 0) //Change Request Index must be less than or equal to 0, this way prefill skips any AddOns that already belong to a SF
                {
                    addOnList.Add(r.Data);
                }
                // A fresh object is assigned before each FetchNext so the instance already added
                // to the list is not overwritten by the next read.
                r.Data = new PJDAddOn();
                readResult = r.FetchNext(52);
            }
            return addOnList;
        }

        /// <summary>
        /// Gets an array of PJDAddOn entities that have a given Change Request Index.
        /// </summary>
        /// <param name="changeRequestIndex">Change Request Index.</param>
        /// <returns>Array of PJDAddOn entities.</returns>
        public IEnumerable<PJDAddOn> GetAddOnList(double changeRequestIndex)
        {
            if (_fileNum == 0) { return null; }
            List<PJDAddOn> addOnList = new List<PJDAddOn>();

            GenericRecord<PJDAddOn> r = new GenericRecord<PJDAddOn>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDAddOn { Change_Request_Index = changeRequestIndex }
            };
            // Index 38 orders by Change_Request_Index. FetchGE lands on the first match, and the
            // loop ends at the first non-matching record.
            var readResult = r.FetchGE(38);
            while (readResult && r.Data.Change_Request_Index.Equals(changeRequestIndex))
            {
                addOnList.Add(r.Data);
                r.Data = new PJDAddOn();
                readResult = r.FetchNext(38);
            }
            return addOnList;
        }

        /// <summary>
        /// Removes many `PJDAddOn` that are tied to the provided change request index.
        /// </summary>
        /// <param name="changeRequestIndex">The change request index.</param>
        public IList<PJDAddOn> RemoveMany(double changeRequestIndex)
        {
            List<PJDAddOn> removedAddOns = new List<PJDAddOn>();
            if (_fileNum == 0)
            {
                return removedAddOns;
            }
            GenericRecord<PJDAddOn> r = new GenericRecord<PJDAddOn>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDAddOn { Change_Request_Index = changeRequestIndex }
            };
            // Records are fetched with a lock so each one can be deleted.
            var found = r.FetchGE(38, true);
            while (found && r.Data.Change_Request_Index.Equals(changeRequestIndex))
            {
                removedAddOns.Add(r.Data);
                r.Delete();
                // The key is reseeded after Delete so FetchNext(38) continues from the deleted
                // position within the same change request.
                r.Data = new PJDAddOn { Change_Request_Index = changeRequestIndex };
                found = r.FetchNext(38, true);
            }
            // The loop can end on another change request's record, fetched with a lock; that lock is released.
            if (found) r.UnlockAllRecords();
            return removedAddOns;
        }

        /// <summary>
        /// Deletes only add-ons of this change request whose Addon_Index is in the given set.
        /// Others are read and skipped. A null or empty set deletes nothing.
        /// </summary>
        public void RemoveMany(double changeRequestIndex, IEnumerable<double> addOnIndexes)
        {
            if (_fileNum == 0 || addOnIndexes == null || !addOnIndexes.Any())
            {
                return;
            }

            GenericRecord<PJDAddOn> r = new GenericRecord<PJDAddOn>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJDAddOn { Change_Request_Index = changeRequestIndex }
            };
            var found = r.FetchGE(38, true);
            while (found && r.Data.Change_Request_Index.Equals(changeRequestIndex))
            {
                // With a non-collection enumerable, Contains re-enumerates addOnIndexes for every
                // record.
                if (addOnIndexes.Contains(r.Data.Addon_Index))
                {
                    r.Delete();
                }
                else
                {
                    // An add-on that stays was fetched with a lock; that lock is released.
                    r.UnlockAllRecords();
                }

                r.Data = new PJDAddOn { Change_Request_Index = changeRequestIndex };
                found = r.FetchNext(38, true);
            }
            // The loop can end on another change request's record, fetched with a lock; that lock is released.
            if (found) r.UnlockAllRecords();
        }

        #region Mapping
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get
            {
                return _dataMapper ?? (_dataMapper = new PJDAddOnDataMapper(this.GetFieldDef));
            }
        }
        protected override int RecordNum
        {
            get {
                return 20;
            }
        }
        #endregion

        #region Constructors
        public PJDAddOnRepository() { }

        public PJDAddOnRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD", 0));
        }

        public PJDAddOnRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null) { throw new ArgumentNullException("connection"); }
            _fileNum = connection.GetFileNum("DOCUMENT.PJD", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
        #endregion
    }
}
