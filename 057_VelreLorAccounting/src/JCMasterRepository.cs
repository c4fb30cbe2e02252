/*
 * Reads job records and headers of the job cost master file through GenericRecord and
 * GenericHeader over a read-mode DataFolder. The session state is _dataFolder and _fileNum, which
 * OpenSession sets. The connection constructor calls OpenSession for you. After the parameterless
 * constructor, nothing is set until a caller calls it. Job lists and counts scan every record and
 * filter on Status. Single jobs are fetched by an exact key match. The batch counter is fetched
 * locked, updated, then released, in that order. Interface members outside this set are explicit
 * implementations that throw NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.Accounting.DAL;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting
{
    /// <summary>
    /// Reads the job records and headers of MASTER.JCM through GenericRecord and GenericHeader.
    /// Holds the members of IJCMasterRepository that its callers use; the others, which nothing in
    /// the tree calls, throw NotSupportedException.
    /// </summary>
    [CLSCompliant(false)]
    public class JCMasterRepository : IJCMasterRepository, IDisposable
    {
        /// <summary>
        /// Replaced on each OpenSession call. It is null before the first call, so GetDataFolder
        /// returns null then.
        /// </summary>
        DataFolder _dataFolder;

        /// <summary>
        /// Zero until OpenSession is called; every query then returns 0 or an empty list.
        /// </summary>
        int _fileNum;

        /// <summary>
        /// Leaves no session open. The caller must call OpenSession before any query returns data.
        /// </summary>
        public JCMasterRepository()
        {
        }

        /// <summary>
        /// Opens MASTER.JCM of the connection's company.
        /// </summary>
        public JCMasterRepository(IPervasiveConnect connection)
        {
            // Checked first because the next step dereferences connection.
            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            // Whatever file number GetFileNum returns becomes _fileNum. If it is 0, the repository
            // behaves as if no session were open.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }

        /// <summary>
        /// Takes the folder and number without checking them. Calling it again switches both, and
        /// passing fileNum 0 leaves every query empty.
        /// </summary>
        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Read);
            _fileNum = fileNum;
        }

        /// <summary>
        /// The jobs that are not closed, in job order.
        /// </summary>
        public IEnumerable<IJobComboItem> GetAllJobComboItems()
        {
            List<IJobComboItem> jobs = new List<IJobComboItem>();
            if (_fileNum != 0)
            {
                // The loop stops at the first fetch that returns false, so an empty file gives an
                // empty list.
                var r = new GenericRecord<JobComboItem>(_fileNum, _dataFolder, JCMasterDefs.JobRecordNum, new JobComboItemDataMapper());
                r.Data = new JobComboItem();
                for (bool goodFetch = r.FetchFirst(0); goodFetch; goodFetch = r.FetchNext(0))
                {
                    if (r.Data.Status != JCMasterDefs.JOB_STATUS_CLOSED)
                    {
                        jobs.Add(r.Data);
                        // A kept job is added and r.Data is then given a new object, so each list
                        // item is its own object and not the one the next fetch fills. A closed
                        // job's object is simply reused.
                        r.Data = new JobComboItem();
                    }
                }
            }
            return jobs;
        }

        /// <summary>
        /// Runs the same scan with the opposite status test. No record is kept, so r.Data is reused
        /// throughout. Each record read lands in exactly one of this count or GetAllJobComboItems'
        /// list.
        /// </summary>
        public int GetClosedJobCount()
        {
            int count = 0;
            if (_fileNum != 0)
            {
                var r = new GenericRecord<JobComboItem>(_fileNum, _dataFolder, JCMasterDefs.JobRecordNum, new JobComboItemDataMapper());
                r.Data = new JobComboItem();
                for (bool goodFetch = r.FetchFirst(0); goodFetch; goodFetch = r.FetchNext(0))
                {
                    if (r.Data.Status == JCMasterDefs.JOB_STATUS_CLOSED)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Exposes the read-mode folder as IVirtualDataFolder. It is null before OpenSession.
        /// </summary>
        public IVirtualDataFolder GetDataFolder()
        {
            return _dataFolder;
        }

        /// <summary>
        /// Adds one to the last batch number of the processing controls header, under a lock, and
        /// returns the new number; an empty string while no session is open.
        /// </summary>
        public string IncrementAndReturnLastBatch()
        {
            string nextBatch = string.Empty;
            if (_fileNum != 0)
            {
                var header = new GenericHeader<JCProcessingControls>(_fileNum, _dataFolder, JCMasterDefs.JCProcessingControlsHeaderNum, new JCProcessingControlsDataMapper());
                header.Data = new JCProcessingControls();
                if (!header.FetchCurrent(true))
                {
                    // Throws before anything is changed when the header cannot be fetched.
                    throw new DataException("Data Conflict:  Cannot retrieve last batch.");
                }

                // Convert.ToUInt64 returns 0 for a null string, so a null LastBatch gives "1". A
                // stored "007" becomes 7 and is saved and returned as "8", without the leading
                // zeros. An empty or non-numeric value throws FormatException, and a negative one
                // throws OverflowException.
                ulong lastBatch = Convert.ToUInt64(header.Data.LastBatch);
                // In the default unchecked context, ulong.MaxValue wraps to 0.
                lastBatch++;
                header.Data.LastBatch = lastBatch.ToString();
                nextBatch = header.Data.LastBatch;
                // Update comes before ReleaseCurrent so the new number is written while the header
                // fetched with true is still held.
                header.Update();
                header.ReleaseCurrent();
            }
            return nextBatch;
        }

        /// <summary>
        /// The job cost controls header; null while no session is open or when it cannot be read.
        /// </summary>
        public IJCCostControls GetJobCostControls()
        {
            if (_fileNum == 0)
            {
                return null;
            }

            var header = new GenericHeader<JCCostControls>(_fileNum, _dataFolder, JCMasterDefs.JCCostControlsHeaderNum, new JCCostControlsDataMapper());
            header.Data = new JCCostControls();
            // FetchCurrent is called without the argument that IncrementAndReturnLastBatch passes.
            // A failed fetch gives null instead of an exception.
            return header.FetchCurrent() ? header.Data : null;
        }

        /// <summary>
        /// Returns false when there is no session or the header cannot be read, so a missing header
        /// never blocks closed jobs.
        /// </summary>
        public bool GetJCProhibitClosedJob()
        {
            var controls = GetJobCostControls();
            return controls != null && controls.ProhibitClosedJob;
        }

        public IJobComboItem GetJobComboItemByJob(string job)
        {
            // The key object carries only Job. On a match, the same object comes back filled with
            // the record.
            return FetchJob<JobComboItem>(job, new JobComboItem { Job = job }, new JobComboItemDataMapper());
        }

        /// <summary>
        /// The job's record, or null when there is no such job or no session.
        /// </summary>
        public IJobDetail GetJobDetail(string job)
        {
            return FetchJob<JobDetail>(job, new JobDetail { Job = job }, new JobDetailDataMapper());
        }

        /// <summary>
        /// The class constraint lets the method return null for "not found". The caller's mapper
        /// decides which fields get filled.
        /// </summary>
        private T FetchJob<T>(string job, T key, Sage.Data.CRE.IDataMapper mapper) where T : class
        {
            // A null or empty job returns at once. A whitespace-only job still goes to the fetch.
            if (_fileNum == 0 || string.IsNullOrEmpty(job))
            {
                return null;
            }

            var r = new GenericRecord<T>(_fileNum, _dataFolder, JCMasterDefs.JobRecordNum, mapper);
            r.Data = key;
            // An exact-match fetch. When it fails, the partly keyed object is dropped and null is
            // returned.
            return r.FetchEQ(0, false) ? r.Data : null;
        }

        /// <summary>
        /// Every unsupported member below throws the exception built here.
        /// </summary>
        private static NotSupportedException NotCalled()
        {
            return new NotSupportedException("No caller reads this member of IJCMasterRepository.");
        }

        /// <summary>
        /// These are explicit interface implementations, so they exist only when the repository is
        /// called through an IJCMasterRepository reference, and each one throws.
        /// </summary>
        void IJCMasterRepository.EnableRLS(ArrayList listOfFileAndAuthNumbers) => throw NotCalled();
        void IJCMasterRepository.DisableRLS(ArrayList listOfFileAndAuthNumbers) => throw NotCalled();
        IJobCompliance IJCMasterRepository.GetJobCompliance(string job) => throw NotCalled();
        bool IJCMasterRepository.JobIsInProgress(string job) => throw NotCalled();
        DayOfWeek IJCMasterRepository.GetDayOfWeekEndForCertifiedReports(string job) => throw NotCalled();
        void IJCMasterRepository.Remove(IJobCompliance comp) => throw NotCalled();
        int IJCMasterRepository.Update(IJobCompliance comp) => throw NotCalled();
        ICommitment IJCMasterRepository.GetCommitmentDetail(string commitment) => throw NotCalled();
        ICommitmentInsuranceFlat IJCMasterRepository.GetCommitmentInsuranceByCommitment(string commitment) => throw NotCalled();
        CommitmentInsuranceMgr IJCMasterRepository.GetCommitmentInsuranceForJob(string job) => throw NotCalled();
        int IJCMasterRepository.Update(ICommitmentInsuranceFlat cif) => throw NotCalled();
        IEnumerable<ICommitmentComboItem> IJCMasterRepository.GetAllCommitmentComboItemsForVendor(string vendor) => throw NotCalled();
        IEnumerable<ICommitmentComboItem> IJCMasterRepository.GetAllCommitmentComboItemsForJobAndVendor(string job, string vendor) => throw NotCalled();
        IEnumerable<ICommitmentComboItem> IJCMasterRepository.GetAllCommitmentComboItemsForJob(string job) => throw NotCalled();
        ICommitmentComboItem IJCMasterRepository.GetCommitmentComboItemByCommitment(string commitment) => throw NotCalled();
        string IJCMasterRepository.GetPrimaryVendor(string commitment) => throw NotCalled();
        bool IJCMasterRepository.CommitmentIsClosed(string commitment) => throw NotCalled();
        DateTime? IJCMasterRepository.GetLastCertifiedReportGenDate(string commitment) => throw NotCalled();
        DateTime? IJCMasterRepository.GetCommitmentStart(string commitment) => throw NotCalled();
        int IJCMasterRepository.UpdateLastCertifiedReportGenDate(string commitment, DateTime newLastGenDate) => throw NotCalled();
        IEnumerable<ICommitmentItemDetail> IJCMasterRepository.GetAllCommitmentItemDetailForCommitment(string commitment) => throw NotCalled();
        string IJCMasterRepository.GetVendorOnCommitment(string commitment) => throw NotCalled();
        ICommitmentCO IJCMasterRepository.GetCommitmentCODetail(string commitment, string commitmentCO) => throw NotCalled();
        ICommitmentCOItem IJCMasterRepository.GetCommitmentCOItemDetail(string commitment, string commitmentCO, Int16 itemNumber) => throw NotCalled();
        IEnumerable<ICommitmentCOItem> IJCMasterRepository.GetAllCommitmentCOItemForCommitmentCO(string commitment, string commitmentCO) => throw NotCalled();
        IEnumerable<JCSecondaryVendor> IJCMasterRepository.GetSecondaryVendors(string commitment) => throw NotCalled();
        IEnumerable<JCSecondaryVendor> IJCMasterRepository.GetSecondaryVendorsForJob(string job) => throw NotCalled();
        IEnumerable<JCSecondaryVendor> IJCMasterRepository.GetSecondaryVendorsForPrimary(string vendor) => throw NotCalled();
        IEnumerable<JCSecondaryVendor> IJCMasterRepository.GetSecondaryVendorsForJobAndVendor(string job, string vendor) => throw NotCalled();
        JCSecondaryVendor IJCMasterRepository.GetSecondaryVendor(double secondaryVendorID) => throw NotCalled();
        void IJCMasterRepository.Initialize(JCSecondaryVendor scdv) => throw NotCalled();
        void IJCMasterRepository.Remove(JCSecondaryVendor scdv) => throw NotCalled();
        int IJCMasterRepository.Update(JCSecondaryVendor scdv) => throw NotCalled();
        void IJCMasterRepository.Add(JCSecondaryVendor scdv) => throw NotCalled();
        IEnumerable<string> IJCMasterRepository.GetJobsOnCommitment(string commitment) => throw NotCalled();
        IEnumerable<ICertifiedReport> IJCMasterRepository.GetAllCertifiedReportsByJob(string job) => throw NotCalled();
        IEnumerable<ICertifiedReport> IJCMasterRepository.GetAllCertifiedReportsByJobVendor(string job, string vendor) => throw NotCalled();
        IEnumerable<ICertifiedReport> IJCMasterRepository.GetAllCertifiedReportsByJobVendorFinal(string job, string vendor, bool final) => throw NotCalled();
        IEnumerable<ICertifiedReport> IJCMasterRepository.GetAllCertifiedReportsByJobCompliant(string job, bool compliant) => throw NotCalled();
        IEnumerable<ICertifiedReport> IJCMasterRepository.GetAllCertifiedReportsByJobVendorCompliant(string job, string vendor, bool compliant) => throw NotCalled();
        IEnumerable<ICertifiedReport> IJCMasterRepository.GetAllCertifiedReportsByPrimaryVendor(string vendor) => throw NotCalled();
        void IJCMasterRepository.Initialize(ICertifiedReport cr) => throw NotCalled();
        void IJCMasterRepository.Remove(ICertifiedReport cr) => throw NotCalled();
        int IJCMasterRepository.Update(ICertifiedReport cr) => throw NotCalled();
        void IJCMasterRepository.Add(ICertifiedReport cr) => throw NotCalled();
        bool IJCMasterRepository.FinalCertifiedReportExists(string commitment, string primaryVendor, double secondaryVendor, string job) => throw NotCalled();
        bool IJCMasterRepository.SecondaryVendorCertifiedReportExists(double secondaryVendorID) => throw NotCalled();
        ILienWaiverCompliance IJCMasterRepository.GetLienWaiver(double lienWaiverID) => throw NotCalled();
        IEnumerable<ILienWaiverCompliance> IJCMasterRepository.GetLienWaiversByJob(string job, bool includeVoided) => throw NotCalled();
        IEnumerable<ILienWaiverCompliance> IJCMasterRepository.GetAllLienWaiversByJobVendor(string job, string vendor, bool includeVoided) => throw NotCalled();
        IEnumerable<ILienWaiverCompliance> IJCMasterRepository.GetLienWaiversByJobVendorReceived(string job, string vendor, bool received, bool includeVoided) => throw NotCalled();
        IEnumerable<ILienWaiverCompliance> IJCMasterRepository.GetLienWaiversByJobVendorVoided(string job, string vendor, bool voided) => throw NotCalled();
        IEnumerable<ILienWaiverCompliance> IJCMasterRepository.GetLienWaiversByVendor(string vendor) => throw NotCalled();
        IEnumerable<ILienWaiverCompliance> IJCMasterRepository.GetSecondaryLienWaivers(double lienWaiverId, bool includeVoided) => throw NotCalled();
        bool IJCMasterRepository.FinalLienWaiverExists(string primaryVendor, string job, string commitment, bool isConditional, double secondaryID) => throw NotCalled();
        bool IJCMasterRepository.SecondaryVendorLienWaiverExists(double secondaryVendorID) => throw NotCalled();
        int IJCMasterRepository.ReserveLienWaiverID(ref LienWaiverCompliance newLienWaiver) => throw NotCalled();
        int IJCMasterRepository.Update(ILienWaiverCompliance lienWaiver) => throw NotCalled();
        void IJCMasterRepository.WriteLienWaiver(LienWaiverCompliance newLienWaiver) => throw NotCalled();
        void IJCMasterRepository.Initialize(LienWaiverCompliance lw) => throw NotCalled();
        void IJCMasterRepository.Remove(LienWaiverCompliance lw) => throw NotCalled();
        void IJCMasterRepository.Add(LienWaiverCompliance lw) => throw NotCalled();
        IEnumerable<IJobMisc> IJCMasterRepository.GetAllJobMiscByJob(string job) => throw NotCalled();
        IEnumerable<IJobMisc> IJCMasterRepository.GetAllJobMiscByJobVendor(string job, string vendor) => throw NotCalled();
        IEnumerable<IJobMisc> IJCMasterRepository.GetAllJobMiscByPrimaryVendor(string vendor) => throw NotCalled();
        void IJCMasterRepository.Initialize(IJobMisc jm) => throw NotCalled();
        void IJCMasterRepository.Remove(IJobMisc jm) => throw NotCalled();
        int IJCMasterRepository.Update(IJobMisc jm) => throw NotCalled();
        void IJCMasterRepository.Add(IJobMisc jm) => throw NotCalled();

        /// <summary>
        /// The body is empty, so disposing neither closes the session nor clears _fileNum, and
        /// queries keep working afterward.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
