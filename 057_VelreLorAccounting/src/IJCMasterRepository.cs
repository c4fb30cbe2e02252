/*
 * Defines data access for a session on a data folder, jobs and their compliance, commitments and
 * change orders, secondary vendors, certified reports, lien waivers and job misc records.
 * Secondary vendors, certified reports, lien waivers and job misc records each have Initialize,
 * Add, Update and Remove members. These are overloaded on the record type, so the compiler picks
 * the overload from the argument's static type. Update members return an int, while Add and Remove
 * return nothing. Lookups return IEnumerable sequences, and single-record getters take a string
 * key or a double ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE.Transactional;

namespace VelreLor.Accounting
{
    [CLSCompliant(false)]
    public interface IJCMasterRepository
    {
        void OpenSession(string dataFolder, int fileNum);

        IVirtualDataFolder GetDataFolder();

        string IncrementAndReturnLastBatch();

        IJCCostControls GetJobCostControls();

        bool GetJCProhibitClosedJob();

        /// <summary>
        /// The list is an untyped ArrayList, so nothing checks its element type at compile time;
        /// DisableRLS takes the same form.
        /// </summary>
        void EnableRLS(ArrayList listOfFileAndAuthNumbers);

        void DisableRLS(ArrayList listOfFileAndAuthNumbers);

        int GetClosedJobCount();

        IEnumerable<IJobComboItem> GetAllJobComboItems();

        IJobComboItem GetJobComboItemByJob(string job);

        IJobDetail GetJobDetail(string job);

        IJobCompliance GetJobCompliance(string job);

        bool JobIsInProgress(string job);

        /// <summary>
        /// Returns System.DayOfWeek, where Sunday is 0 and Saturday is 6.
        /// </summary>
        DayOfWeek GetDayOfWeekEndForCertifiedReports(string job);
        void Remove(IJobCompliance comp);
        int Update(IJobCompliance comp);
        ICommitment GetCommitmentDetail(string commitment);

        ICommitmentInsuranceFlat GetCommitmentInsuranceByCommitment(string commitment);
        /// <summary>
        /// Unlike the other lookups, this returns the concrete CommitmentInsuranceMgr rather than
        /// an interface.
        /// </summary>
        CommitmentInsuranceMgr GetCommitmentInsuranceForJob(string job);
        int Update(ICommitmentInsuranceFlat cif);
        IEnumerable<ICommitmentComboItem> GetAllCommitmentComboItemsForVendor(string vendor);
        IEnumerable<ICommitmentComboItem> GetAllCommitmentComboItemsForJobAndVendor(string job, string vendor);
        IEnumerable<ICommitmentComboItem> GetAllCommitmentComboItemsForJob(string job);
        ICommitmentComboItem GetCommitmentComboItemByCommitment(string commitment);
        string GetPrimaryVendor(string commitment);
        bool CommitmentIsClosed(string commitment);

        // Certified Report Procs
        DateTime? GetLastCertifiedReportGenDate(string commitment);
        /// <summary>
        /// Both date getters here return DateTime?, so callers must handle a null result.
        /// </summary>
        DateTime? GetCommitmentStart(string commitment);

        int UpdateLastCertifiedReportGenDate(string commitment, DateTime newLastGenDate);

        IEnumerable<ICommitmentItemDetail> GetAllCommitmentItemDetailForCommitment(string commitment);

        string GetVendorOnCommitment(string commitment);

        ICommitmentCO GetCommitmentCODetail(string commitment, string commitmentCO);

        /// <summary>
        /// itemNumber is a signed Int16, with a range of -32768 to 32767.
        /// </summary>
        ICommitmentCOItem GetCommitmentCOItemDetail(string commitment, string commitmentCO, Int16 itemNumber);

        IEnumerable<ICommitmentCOItem> GetAllCommitmentCOItemForCommitmentCO(string commitment, string commitmentCO);


        IEnumerable<JCSecondaryVendor> GetSecondaryVendors(string commitment);

        IEnumerable<JCSecondaryVendor> GetSecondaryVendorsForJob(string job);

        IEnumerable<JCSecondaryVendor> GetSecondaryVendorsForPrimary(string vendor);

        IEnumerable<JCSecondaryVendor> GetSecondaryVendorsForJobAndVendor(string job, string vendor);

        /// <summary>
        /// The ID is a double, as are lien waiver IDs and ICertifiedReport.SecondaryVendorId.
        /// </summary>
        JCSecondaryVendor GetSecondaryVendor(double secondaryVendorID);

        void Initialize(JCSecondaryVendor scdv);

        void Remove(JCSecondaryVendor scdv);
        int Update(JCSecondaryVendor scdv);
        /// <summary>
        /// Add takes the concrete JCSecondaryVendor, as do Initialize, Remove and Update.
        /// </summary>
        void Add(JCSecondaryVendor scdv);

        IEnumerable<string> GetJobsOnCommitment(string commitment);
        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJob(string job);
        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJobVendor(string job, string vendor);
        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJobVendorFinal(string job, string vendor, bool final);
        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJobCompliant(string job, bool compliant);
        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByJobVendorCompliant(string job, string vendor, bool compliant);
        IEnumerable<ICertifiedReport> GetAllCertifiedReportsByPrimaryVendor(string vendor);
        void Initialize(ICertifiedReport cr);
        void Remove(ICertifiedReport cr);
        int Update(ICertifiedReport cr);
        void Add(ICertifiedReport cr);

        /// <summary>
        /// The parameter order differs from FinalLienWaiverExists below; several parameters are
        /// strings, so a misordered call still compiles.
        /// </summary>
        bool FinalCertifiedReportExists(string commitment, string primaryVendor, double secondaryVendor, string job);
        bool SecondaryVendorCertifiedReportExists(double secondaryVendorID);

        [CLSCompliant(false)]
        ILienWaiverCompliance GetLienWaiver(double lienWaiverID);

        IEnumerable<ILienWaiverCompliance> GetLienWaiversByJob(string job, bool includeVoided);

        IEnumerable<ILienWaiverCompliance> GetAllLienWaiversByJobVendor(string job, string vendor, bool includeVoided);

        IEnumerable<ILienWaiverCompliance> GetLienWaiversByJobVendorReceived(string job, string vendor, bool received, bool includeVoided);

        IEnumerable<ILienWaiverCompliance> GetLienWaiversByJobVendorVoided(string job, string vendor, bool voided);

        IEnumerable<ILienWaiverCompliance> GetLienWaiversByVendor(string vendor);
        /// <summary>
        /// includeVoided appears on most lien waiver queries; GetLienWaiversByJobVendorVoided
        /// filters on a voided value instead, and GetLienWaiversByVendor takes no flag.
        /// </summary>
        IEnumerable<ILienWaiverCompliance> GetSecondaryLienWaivers(double lienWaiverId, bool includeVoided);

        bool FinalLienWaiverExists(string primaryVendor, string job, string commitment, bool isConditional, double secondaryID);
        bool SecondaryVendorLienWaiverExists(double secondaryVendorID);

        /// <summary>
        /// ref lets the method assign a different LienWaiverCompliance to the caller's variable, as
        /// well as change the one passed.
        /// </summary>
        [CLSCompliant(false)]
        int ReserveLienWaiverID(ref LienWaiverCompliance newLienWaiver);

        /// <summary>
        /// Update takes the interface, while Initialize, Add and Remove take the concrete
        /// LienWaiverCompliance, so a caller holding only an ILienWaiverCompliance needs that class
        /// to add or remove it.
        /// </summary>
        [CLSCompliant(false)]
        int Update(ILienWaiverCompliance lienWaiver);

        void WriteLienWaiver(LienWaiverCompliance newLienWaiver);
        void Initialize(LienWaiverCompliance lw);
        void Remove(LienWaiverCompliance lw);
        void Add(LienWaiverCompliance lw);
        IEnumerable<IJobMisc> GetAllJobMiscByJob(string job);

        IEnumerable<IJobMisc> GetAllJobMiscByJobVendor(string job, string vendor);

        IEnumerable<IJobMisc> GetAllJobMiscByPrimaryVendor(string vendor);

        void Initialize(IJobMisc jm);
        void Remove(IJobMisc jm);

        int Update(IJobMisc jm);

        void Add(IJobMisc jm);
    }
}
