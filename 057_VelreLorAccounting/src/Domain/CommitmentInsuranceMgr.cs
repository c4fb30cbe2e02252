/*
 * Keeps an in-memory view of a commitment's insurance certificates. One flat commitment row holds
 * up to six coverage types side by side: workers comp, automobile, general liability, umbrella and
 * two miscellaneous. The manager splits that row into one CommitmentInsurance entry per type.
 * Add(ICommitmentInsuranceFlat) fills the list and caches the row as a snapshot in
 * _originalCommitments, keyed by commitment. Update, Add(CommitmentInsurance) and Remove later
 * re-read the row through the repository, compare the affected type's fields and the shared
 * attachments against that snapshot to detect changes made elsewhere, write the edited columns
 * back, save, and refresh the snapshot. Notes and links exist once per row, so all entries of a
 * commitment share them, and an edit to them is copied onto sibling entries.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Sage.Data.CRE;
using AttachmentsHelper = VelreLor.AccountingCore.Entities.AttachmentsHelper;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// This class maintains a collection of commitment insurance.
    /// </summary>
    public class CommitmentInsuranceMgr
	{
        #region Members
        /// <summary>
        /// The jcm repository
        /// </summary>
        private IJCMasterRepository _jcmRepository;
        /// <summary>
        /// A list of the instances of <see cref="CommitmentInsurance"/>
        /// </summary>
        private List<CommitmentInsurance> _CommitmentInsuranceList = new List<CommitmentInsurance>();
        /// <summary>
        /// A dictionary of the original commitments and its insurance information
        /// </summary>
        private Dictionary<string, ICommitmentInsuranceFlat> _originalCommitments = new Dictionary<string, ICommitmentInsuranceFlat>();
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="CommitmentInsuranceMgr"/> class.
        /// </summary>
        /// <param name="jcmRepository">The jcm repository.</param>
        [CLSCompliant(false)]
        public CommitmentInsuranceMgr(IJCMasterRepository jcmRepository)
        {
            // Every read and save of the flat commitment row in this class goes through this
            // repository; the manager holds no other route to stored data.
            _jcmRepository = jcmRepository;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the commitment of insurance
        /// </summary>
        /// <value>The commitment insurances.</value>
        public IEnumerable<CommitmentInsurance> CommitmentInsurances
        {
            // Returns the backing list itself typed as IEnumerable, so callers see entries that
            // this manager adds or removes later without reading the property again.
            get { return _CommitmentInsuranceList; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Gets the commitment attachments for the purpose of populating the CommitmentInsurance page
        /// </summary>
        /// <param name="commitment">The commitment.</param>
        /// <returns></returns>
        public string GetCommitmentAttachments(string commitment)
        {
            // The result stays an empty string when the commitment is neither cached nor returned
            // by the repository.
            string result = string.Empty;
            // A commitment already loaded through Add reads its notes and links from the cached
            // snapshot, which Update and Add keep in step with the saved row, so no repository
            // call is made.
            if (_originalCommitments.Keys.Contains(commitment))
            {
                result = AttachmentsHelper.FormatAttachments(
                    _originalCommitments[commitment].Notes, _originalCommitments[commitment].Links);                
            }
            else
            {
                // Fallback for a commitment never loaded here: the row is read from the repository
                // but not cached, so the next call for it reads storage again.
                ICommitmentInsuranceFlat cfi = _jcmRepository.GetCommitmentInsuranceByCommitment(commitment);
                if (cfi != null)
                {                    
                    result = AttachmentsHelper.FormatAttachments(cfi.Notes, cfi.Links);                                        
                }
            }
            return result;
        }

        /// <summary>
        /// Adds the specified INS record from the Commitment table
        /// </summary>
        /// <param name="cfi"></param>
        public void Add(ICommitmentInsuranceFlat cfi)
        {
            // Tracks whether the row carried any coverage at all; a row with none adds nothing to
            // the list and is not cached.
            bool inserted = false;
            // Each coverage type present on the row becomes its own entry, appended in the order
            // workers comp, automobile, general liability, umbrella, miscellaneous 1,
            // miscellaneous 2. For example, a row with automobile and umbrella coverage adds two
            // entries, automobile first, both carrying the same commitment, vendor, stamp, notes
            // and links.
            if (cfi.HasWorkersCompInsurance())
            {
                _CommitmentInsuranceList.Add(GetWorkersCompInsuranceFromCommitment(cfi));
                inserted = true;
            }
            if (cfi.HasAutomobileInsurance())
            {
                _CommitmentInsuranceList.Add(GetAutomobileInsuranceFromCommitment(cfi));
                inserted = true;
            }
            if (cfi.HasGeneralLiabilityInsurance())
            {
                _CommitmentInsuranceList.Add(GetGeneralLiabilityInsuranceFromCommitment(cfi));
                inserted = true;
            }
            if (cfi.HasUmbrellaInsurance())
            {
                _CommitmentInsuranceList.Add(GetUmbrellaInsuranceFromCommitment(cfi));
                inserted = true;
            }
            if (cfi.HasMisc1Insurance())
            {
                _CommitmentInsuranceList.Add(GetMisc1InsuranceFromCommitment(cfi));
                inserted = true;
            }
            if (cfi.HasMisc2Insurance())
            {
                _CommitmentInsuranceList.Add(GetMisc2InsuranceFromCommitment(cfi));
                inserted = true;
            }
            // The row is cached as the baseline for later conflict checks only when it produced at
            // least one entry. Dictionary.Add throws ArgumentException if the commitment is
            // already cached, so loading the same commitment twice with coverage fails on the
            // second call, after its entries have already been appended to the list.
            if (inserted)
            {
                _originalCommitments.Add(cfi.Commitment, cfi);
            }
        }

        /// <summary>
        /// Initializes after a new insurance row is created.
        /// </summary>
        /// <param name="ci"></param>
        public int Initialize(CommitmentInsurance ci)
        {
            // The returned code is 0 on every path shown; the method's only other effect is to set
            // the default type.
            int customErrorCode = 0;
            // New rows start as general liability, so a row saved without choosing a type writes
            // into the general liability columns.
            ci.Type = CommitmentInsurance.CommitmentInsuranceType.GeneralLiability;
            return customErrorCode;
        }

        /// <summary>
        /// Removes the specified Insurance row from the Commitment row
        /// </summary>
        /// <param name="ci"></param>
        public void Remove(CommitmentInsurance ci)
        {
            // This is so we don't try to save changes to brand new lines
            if (!ci.DateTimeStamp.Equals(DateTime.MinValue))
            {
                // Re-reads the row so the conflict check compares current stored values; if the
                // row is gone, nothing is saved and the entry stays in the list.
                ICommitmentInsuranceFlat cfiFromDisk = _jcmRepository.GetCommitmentInsuranceByCommitment(ci.Commitment);
                if (cfiFromDisk != null)
                {
                    // Throws DataConflictWithObjectException if this type's fields or the shared
                    // attachments changed since the snapshot, so the save below never runs on a
                    // row edited elsewhere.
                    if (!HasDataChangedUnderneath(cfiFromDisk, ci, true))
                    {
                        // A blank entry carrying only the type: pushing it writes its default
                        // property values over that type's columns, clearing that coverage on the
                        // row while the other types' columns are left as stored.
                        CommitmentInsurance newCI = new CommitmentInsurance();
                        newCI.Type = ci.Type;
                        // Attachments are excluded because notes and links belong to the whole
                        // row, and the remaining coverage types still use them.
                        PushChangesToFlatData(newCI, cfiFromDisk, false);
                        _jcmRepository.Update(cfiFromDisk);
                        // Brings the snapshot's columns for this type in line with what was just
                        // saved, so the next conflict check does not mistake the cleared fields
                        // for a change made elsewhere.
                        UpdateOriginalCommitments(ci, this._originalCommitments[ci.Commitment], cfiFromDisk, false);
                        // Drops every list entry with this commitment and type; entries of other
                        // types for the same commitment stay.
                        _CommitmentInsuranceList.RemoveAll(delegate(CommitmentInsurance ins) { return ins.Commitment == ci.Commitment && ins.Type == ci.Type; });
                    }
                }
            }
        }

        /// <summary>
        /// Updates the specified Insurance for Commitment
        /// </summary>
        /// <param name="ci"></param>
        public void Update(CommitmentInsurance ci)
        {
            // The stored row is both the target of the save and the current side of the conflict
            // check against the cached snapshot.
            ICommitmentInsuranceFlat cfiFromDisk = _jcmRepository.GetCommitmentInsuranceByCommitment(ci.Commitment);
            if (cfiFromDisk != null)
            {
                // Throws on conflict, so the save below only runs when this type's stored fields
                // and the attachments still match the snapshot. A commitment that was never cached
                // passes this check and then fails at the snapshot lookup two steps down with
                // KeyNotFoundException.
                if (!HasDataChangedUnderneath(cfiFromDisk, ci, true))
                {
                    // Both attachment strings are formatted before the push below overwrites the
                    // row's notes and links, so the comparison after the save can still tell
                    // whether this edit changed them.
                    string attachmentsFromCI = AttachmentsHelper.FormatAttachments(ci.Notes, ci.Links);
                    string attachmentsFromDisk = AttachmentsHelper.FormatAttachments(cfiFromDisk.Notes, cfiFromDisk.Links);
                    // Copies the ten fields of ci's type plus notes and links onto the stored row;
                    // columns of the other coverage types keep their stored values.
                    PushChangesToFlatData(ci, cfiFromDisk, true);
                    _jcmRepository.Update(cfiFromDisk);
                    // Refreshes the snapshot's columns for this type and its attachments from the
                    // saved row, making that the baseline for the next check on this commitment.
                    UpdateOriginalCommitments(ci, this._originalCommitments[ci.Commitment], cfiFromDisk, true);
                    // Copies the row's stamp, as it stands after the repository update, onto ci. A
                    // stamp other than DateTime.MinValue is what lets Remove treat the entry as
                    // already saved.
                    ci.DateTimeStamp = cfiFromDisk.DateTimeStamp;
                    // Example: ci changed the notes, so the two strings differ. Every other entry
                    // of this commitment, say its workers comp and umbrella entries, is then given
                    // the notes and links parsed from ci's string, keeping them in step with the
                    // single stored row.
                    if (!attachmentsFromCI.Equals(attachmentsFromDisk))
                    {
                        //Flush the old stuff out before I resave...
                        foreach (CommitmentInsurance i in _CommitmentInsuranceList.Where(ins => ins.Commitment == ci.Commitment && ins.Type != ci.Type))
                        {
                            string tmpNotes = string.Empty;
                            ArrayList db2Links = new ArrayList();
                            // Parses the string built from ci once per sibling rather than reading
                            // ci's own properties; ci itself is excluded by the type filter.
                            AttachmentsHelper.ParseAttachments(attachmentsFromCI, out tmpNotes, out db2Links);
                            i.Links = db2Links;
                            i.Notes = tmpNotes;
                        }
                    }
                }
            }
            else
            {                
                // A row that no longer exists is reported as a data conflict naming the
                // commitment; the message is passed through ReplaceCustomDescriptions before the
                // throw, and no exception object is attached.
                throw new DataConflictWithObjectException(RepTermCodeWrapper.ReplaceCustomDescriptions(250,
                    string.Format("Data Conflict:  [20I] {0} no longer exists.", ci.Commitment)), null);                
            }
        }

        /// <summary>
        /// Adds the specified commitment insurance.
        /// </summary>
        /// <param name="ci">The commitment insurance.</param>
        public void Add(CommitmentInsurance ci)
        {
            // Reads the stored row first; if it is missing, the else branch throws before the list
            // or cache is touched.
            ICommitmentInsuranceFlat cfiFromDisk = _jcmRepository.GetCommitmentInsuranceByCommitment(ci.Commitment);
            if (cfiFromDisk != null)
            {
                // A commitment not yet loaded is loaded now, so the duplicate check below sees the
                // entries the row already has, and the conflict check and snapshot refresh have a
                // baseline.
                if (!this._originalCommitments.ContainsKey(cfiFromDisk.Commitment))
                {
                    // This second read, not cfiFromDisk, is what gets cached as the snapshot;
                    // cfiFromDisk is the object edited and saved below.
                    ICommitmentInsuranceFlat cfi = _jcmRepository.GetCommitmentInsuranceByCommitment(ci.Commitment);
                    // Appends one entry per coverage type the row already has, and caches the row
                    // if it has any coverage.
                    this.Add(cfi);
                    // A row with no coverage yet is not cached by Add(cfi), so it is cached here;
                    // without this, the snapshot lookup further down would throw
                    // KeyNotFoundException for a commitment's first certificate.
                    if (!_originalCommitments.ContainsKey(cfi.Commitment))
                    {
                        this._originalCommitments.Add(cfi.Commitment, cfi);
                    }
                }
                // Only one entry per type per commitment is allowed. Adding a second automobile
                // certificate to a commitment that already has one throws ConstraintException and
                // leaves the stored row untouched.
                if (_CommitmentInsuranceList.Where(insurance => insurance.Commitment == ci.Commitment && insurance.Type == ci.Type).Count() > 0)
                {
                    throw new ConstraintException("An insurance certificate of this type already exists.");
                }
                else
                {
                    // Compares the stored row against the snapshot; for a commitment cached just
                    // above, both come from back-to-back reads, so a conflict is only expected for
                    // commitments cached earlier.
                    if (!HasDataChangedUnderneath(cfiFromDisk, ci, true))
                    {
                        // Same order as Update: attachments are formatted before the push so a
                        // change made by this add can be detected after the save.
                        string attachmentsFromCI = AttachmentsHelper.FormatAttachments(ci.Notes, ci.Links);
                        string attachmentsFromDisk = AttachmentsHelper.FormatAttachments(cfiFromDisk.Notes, cfiFromDisk.Links);
                        // Writes the new type's fields into its own columns of the stored row,
                        // together with notes and links.
                        PushChangesToFlatData(ci, cfiFromDisk, true);
                        _jcmRepository.Update(cfiFromDisk);
                        UpdateOriginalCommitments(ci, this._originalCommitments[ci.Commitment], cfiFromDisk, true);
                        ci.DateTimeStamp = cfiFromDisk.DateTimeStamp;
                        // The entry joins the list only after the save and snapshot refresh
                        // succeed, so a conflict or repository failure leaves the list without it.
                        _CommitmentInsuranceList.Add(ci);
                        // As in Update, a change to the attachments is copied onto every other
                        // entry of this commitment, so all of them show the row's single set of
                        // notes and links.
                        if (!attachmentsFromCI.Equals(attachmentsFromDisk))
                        {
                            //Flush the old stuff out before I resave...
                            foreach (CommitmentInsurance i in _CommitmentInsuranceList.Where(insurance => insurance.Commitment == ci.Commitment && insurance.Type != ci.Type))
                            {
                                string tmpNotes = string.Empty;
                                ArrayList db2Links = new ArrayList();
                                AttachmentsHelper.ParseAttachments(attachmentsFromCI, out tmpNotes, out db2Links);
                                i.Links = db2Links;
                                i.Notes = tmpNotes;
                            }
                        }
                    }
                }
            }
            else
            {
                // A missing row raises a plain DataException here, unlike Update, and nothing is
                // added to the list or cache.
                throw new DataException(RepTermCodeWrapper.ReplaceCustomDescriptions(250,
                    string.Format("Data Conflict:  [20I] {0} no longer exists.", ci.Commitment)));
            }
        }

        /// <summary>
        /// Since opposed to the other objects, we only have the one row of data, we can just refresh it.
        /// This is also necessary, because we only have one row of data that needs to be flushed.  Whenever something gets edited on a different breadcrumb,
        /// we move forward, but we need to flush all of the original changes back to this object.
        /// </summary>
        /// <param name="ci">The commitment insurance.</param>
        /// <param name="includeAttachments">if set to <c>true</c> [include attachments].</param>
        public void RefreshOriginalCommitmentInsurance(CommitmentInsurance ci, bool includeAttachments)
        {
            // The dictionary indexer throws KeyNotFoundException for a commitment never cached, so
            // callers must have loaded the commitment first; a cached null value skips the whole
            // refresh.
            if (this._originalCommitments[ci.Commitment] != null)
            {
                // Writes ci's fields into the cached snapshot only, never to the repository, so
                // later conflict checks compare the stored row against these values instead.
                PushChangesToFlatData(ci, this._originalCommitments[ci.Commitment], includeAttachments);
                // Adds ci only when no entry of its type exists yet, so repeated refreshes of the
                // same entry do not create duplicates.
                if (_CommitmentInsuranceList.Where(insurance => insurance.Commitment == ci.Commitment && insurance.Type == ci.Type).Count() == 0)
                {
                    _CommitmentInsuranceList.Add(ci);
                }
            }
        }

        /// <summary>
        /// Removes the specified commitment insurance from the original commitments.
        /// </summary>
        /// <param name="ci">The commitment insurance.</param>
        public void RemoveOriginalCommitmentInsurance(CommitmentInsurance ci)
        {
            // Re-reads the row; if it no longer exists, neither the snapshot nor the list changes.
            ICommitmentInsuranceFlat cfiFromDisk = _jcmRepository.GetCommitmentInsuranceByCommitment(ci.Commitment);
            if (cfiFromDisk != null)
            {
                // Resets the snapshot's columns for ci's type to the stored values, without
                // attachments; unlike Remove, nothing is written to the repository.
                UpdateOriginalCommitments(ci, this._originalCommitments[ci.Commitment], cfiFromDisk, false);
                // Removes list entries with this commitment and type; entries of other types stay.
                _CommitmentInsuranceList.RemoveAll(delegate(CommitmentInsurance ins) { return ins.Commitment == ci.Commitment && ins.Type == ci.Type; });
            }
        }
        
        /// <summary>
        /// Updates the original commitment insurance from the data on disk.
        /// </summary>
        /// <param name="ci">The commitment insurance.</param>
        /// <param name="origCfi">The original commitment insurance data.</param>
        /// <param name="cfiFromDisk">The commitment insurance data from disk.</param>
        /// <param name="includeAttachments">if set to <c>true</c> [include attachments].</param>
        private void UpdateOriginalCommitments(CommitmentInsurance ci, ICommitmentInsuranceFlat origCfi, ICommitmentInsuranceFlat cfiFromDisk, bool includeAttachments)
        {
            // Rebuilds an entry of ci's type from the stored row and copies it into the snapshot;
            // only ci.Type is read from ci, and its edited values are ignored.
            CommitmentInsurance newCI = null;
            if (ci.Type.Equals(CommitmentInsurance.CommitmentInsuranceType.Automobile))
            {
                newCI = GetAutomobileInsuranceFromCommitment(cfiFromDisk);
            }
            else if (ci.Type.Equals(CommitmentInsurance.CommitmentInsuranceType.GeneralLiability))
            {
                newCI = GetGeneralLiabilityInsuranceFromCommitment(cfiFromDisk);
            }
            else if (ci.Type.Equals(CommitmentInsurance.CommitmentInsuranceType.Umbrella))
            {
                newCI = GetUmbrellaInsuranceFromCommitment(cfiFromDisk);
            }
            else if (ci.Type.Equals(CommitmentInsurance.CommitmentInsuranceType.WorkersComp))
            {
                newCI = GetWorkersCompInsuranceFromCommitment(cfiFromDisk);
            }
            else if (ci.Type.Equals(CommitmentInsurance.CommitmentInsuranceType.Miscellaneous1))
            {
                newCI = GetMisc1InsuranceFromCommitment(cfiFromDisk);
            }
            else if (ci.Type.Equals(CommitmentInsurance.CommitmentInsuranceType.Miscellaneous2))
            {
                newCI = GetMisc2InsuranceFromCommitment(cfiFromDisk);
            }
            else
            {
                // A type outside the six handled ones throws NotImplementedException before the
                // snapshot is touched.
                throw new NotImplementedException();
            }
            // Only the snapshot's columns for this one type change, plus attachments when asked.
            // The other types keep the baseline from when the row was loaded, so their later
            // conflict checks still compare against that.
            PushChangesToFlatData(newCI, origCfi, includeAttachments);
        }

        /// <summary>
        /// Pushes the changes to flat data.
        /// </summary>
        /// <param name="ci">The commitment insurance.</param>
        /// <param name="cfi">The commitment insurance data.</param>
        /// <param name="includeAttachments">if set to <c>true</c> [include attachments].</param>
        private void PushChangesToFlatData(CommitmentInsurance ci, ICommitmentInsuranceFlat cfi, bool includeAttachments)
        {
            // Each branch maps the same ten entry properties onto its own set of row columns.
            // Commitment, Vendor and DateTimeStamp are never written here, so the row keeps its
            // own key, vendor and stamp.
            if (ci.Type.Equals(CommitmentInsurance.CommitmentInsuranceType.Automobile))
            {
                cfi.AutomobileCompany = ci.Company;
                cfi.AutomobileEffectiveDate = ci.EffectiveDate;
                cfi.AutomobileExpDate = ci.ExpirationDate;
                cfi.AutomobileLimit = ci.Limit;
                cfi.AutomobilePolicy = ci.Policy;
                cfi.AutomobileRequired = ci.Required;
                cfi.AutomobileReceived = ci.Received;
                cfi.AutomobileReceivedDate = ci.ReceivedDate;
                cfi.AutomobileReceivedBy = ci.ReceivedBy;
                cfi.AutomobileOverride = ci.Override;
            }
            else if (ci.Type.Equals(CommitmentInsurance.CommitmentInsuranceType.GeneralLiability))
            {
                cfi.GeneralLiabilityCompany = ci.Company;
                cfi.GeneralLiabilityLimit = ci.Limit;
                cfi.GeneralLiabilityPolicy = ci.Policy;
                cfi.GenLiabilityEffDate = ci.EffectiveDate;
                cfi.GenLiabilityExpDate = ci.ExpirationDate;
                cfi.GenLiabilityRequired = ci.Required;
                cfi.GenLiabilityReceived = ci.Received;
                cfi.GenLiabReceivedBy = ci.ReceivedBy;
                cfi.GenLiabReceivedDate = ci.ReceivedDate;
                cfi.GenLiabilityOverride = ci.Override;
            }
            else if (ci.Type.Equals(CommitmentInsurance.CommitmentInsuranceType.Umbrella))
            {
                cfi.UmbrellaCompany = ci.Company;
                cfi.UmbrellaEffectiveDate = ci.EffectiveDate;
                cfi.UmbrellaExpirationDate = ci.ExpirationDate;
                cfi.UmbrellaLimit = ci.Limit;
                cfi.UmbrellaPolicy = ci.Policy;
                cfi.UmbrellaRequired = ci.Required;
                cfi.UmbrellaReceived = ci.Received;
                cfi.UmbrellaReceivedBy = ci.ReceivedBy;
                cfi.UmbrellaReceivedDate = ci.ReceivedDate;
                cfi.UmbrellaOverride = ci.Override;
            }
            else if (ci.Type.Equals(CommitmentInsurance.CommitmentInsuranceType.WorkersComp))
            {
                cfi.WorkersCompCompany = ci.Company;
                cfi.WorkersCompEffDate = ci.EffectiveDate;
                cfi.WorkersCompExpDate = ci.ExpirationDate;
                cfi.WorkersCompLimit = ci.Limit;
                cfi.WorkersCompPolicy = ci.Policy;
                cfi.WorkCompReceivedDate = ci.ReceivedDate;
                cfi.WorkersCompReceived = ci.Received;
                cfi.WorkersCompReceivedBy = ci.ReceivedBy;
                cfi.WorkersCompRequired = ci.Required;
                cfi.WorkersCompOverride = ci.Override;
            }
            else if (ci.Type.Equals(CommitmentInsurance.CommitmentInsuranceType.Miscellaneous1))
            {
                cfi.Miscellaneous1Company = ci.Company;
                cfi.Miscellaneous1Limit = ci.Limit;
                cfi.Miscellaneous1Policy = ci.Policy;
                cfi.Miscellaneous1Received = ci.Received;
                cfi.Miscellaneous1RecvdDat = ci.ReceivedDate;
                cfi.Miscellaneous1RecvedBy = ci.ReceivedBy;
                cfi.Miscellaneous1Required = ci.Required;
                cfi.Miscellanes1EffectvDat = ci.EffectiveDate;
                cfi.Miscellanes1ExpirtnDat = ci.ExpirationDate;
                cfi.Miscellaneous1Override = ci.Override;
            }
            else if (ci.Type.Equals(CommitmentInsurance.CommitmentInsuranceType.Miscellaneous2))
            {
                cfi.Miscellaneous2Company = ci.Company;
                cfi.Miscellaneous2Limit = ci.Limit;
                cfi.Miscellaneous2Policy = ci.Policy;
                cfi.Miscellaneous2Received = ci.Received;
                cfi.Miscellaneous2RecvdDat = ci.ReceivedDate;
                cfi.Miscellaneous2RecvedBy = ci.ReceivedBy;
                cfi.Miscellaneous2Required = ci.Required;
                cfi.Miscellanes2EffectvDat = ci.EffectiveDate;
                cfi.Miscellanes2ExpirtnDat = ci.ExpirationDate;
                cfi.Miscellaneous2Override = ci.Override;
            }
            else
            {
                // An unknown type throws before any attachment is copied, so the row is left
                // without partial changes from this call.
                throw new NotImplementedException();
            }
            // Notes and links are shared by every coverage type on the row, so they are
            // overwritten only when the caller passes true. The removal paths pass false, so
            // deleting one type keeps the other types' attachments.
            if (includeAttachments)
            {
                cfi.Links = ci.Links;
                cfi.Notes = ci.Notes;
            }
        }

        /// <summary>
        /// Determines whether [has data changed underneath] [the specified cfi from disk].
        /// </summary>
        /// <param name="cfi">The cfi from disk.</param>
        /// <param name="ci">The commitment insurance.</param>
        /// <param name="throwIfDataConflict">if set to <c>true</c> [throw if data conflict].</param>
        /// <returns></returns>
        private bool HasDataChangedUnderneath(ICommitmentInsuranceFlat cfi, CommitmentInsurance ci, bool throwIfDataConflict)
        {
            // Starts as true, so only the cached non-null path or the uncached path can clear it;
            // a cached entry whose value is null stays a conflict.
            bool result = true;
            CommitmentInsurance.CommitmentInsuranceType type = ci.Type;
            ICommitmentInsuranceFlat origCfi = null;
            CommitmentInsurance origCI = null;
            // No snapshot means the row was never loaded here, so there is no baseline to compare
            // against and the else branch reports no change.
            if (this._originalCommitments.TryGetValue(cfi.Commitment, out origCfi))
            {
                if (origCfi != null)
                {
                    // Assumes no change until a compared field of ci's type differs from the
                    // snapshot.
                    result = false;       
                    // Only the block matching ci's type runs, so changes to other coverage types
                    // on the same row are not compared. Example: the snapshot's automobile limit
                    // is 1000 and the stored limit is now 2000, so result becomes true, and origCI
                    // holds the stored automobile entry with limit 2000.
                    if (type.Equals(CommitmentInsurance.CommitmentInsuranceType.Automobile))
                    {
                        //Need to check automobile stuff here.
                        if (!cfi.AutomobileCompany.Equals(origCfi.AutomobileCompany) ||
                            !cfi.AutomobileEffectiveDate.Equals(origCfi.AutomobileEffectiveDate) ||
                            !cfi.AutomobileExpDate.Equals(origCfi.AutomobileExpDate) ||
                            !cfi.AutomobileLimit.Equals(origCfi.AutomobileLimit) ||                            
                            !cfi.AutomobileOverride.Equals(origCfi.AutomobileOverride) ||
                            !cfi.AutomobileReceived.Equals(origCfi.AutomobileReceived) ||
                            !cfi.AutomobileReceivedBy.Equals(origCfi.AutomobileReceivedBy) ||
                            !cfi.AutomobileReceivedDate.Equals(origCfi.AutomobileReceivedDate) ||
                            !cfi.AutomobileRequired.Equals(origCfi.AutomobileRequired) ||
                            !cfi.AutomobilePolicy.Equals(origCfi.AutomobilePolicy))
                        {
                            //We need to revalidate that this row exists.
                            result = true;
                            // origCI is filled only when the stored row still has this coverage;
                            // if the coverage was removed elsewhere, origCI stays null and the
                            // exception carries no current entry.
                            if (cfi.HasAutomobileInsurance())
                            {
                                origCI = GetAutomobileInsuranceFromCommitment(cfi);
                            }
                        }
                    }
                    // Same comparison over the ten general liability columns; the matching entry
                    // is rebuilt only if the row still has that coverage.
                    if (type.Equals(CommitmentInsurance.CommitmentInsuranceType.GeneralLiability))
                    {
                        //Need to check generalliability here
                        if (!cfi.GeneralLiabilityCompany.Equals(origCfi.GeneralLiabilityCompany) ||
                            !cfi.GeneralLiabilityLimit.Equals(origCfi.GeneralLiabilityLimit) ||
                            !cfi.GeneralLiabilityPolicy.Equals(origCfi.GeneralLiabilityPolicy) ||
                            !cfi.GenLiabilityOverride.Equals(origCfi.GenLiabilityOverride) ||
                            !cfi.GenLiabilityReceived.Equals(origCfi.GenLiabilityReceived) ||
                            !cfi.GenLiabilityRequired.Equals(origCfi.GenLiabilityRequired) ||
                            !cfi.GenLiabReceivedBy.Equals(origCfi.GenLiabReceivedBy) ||
                            !cfi.GenLiabReceivedDate.Equals(origCfi.GenLiabReceivedDate) ||
                            !cfi.GenLiabilityEffDate.Equals(origCfi.GenLiabilityEffDate) ||
                            !cfi.GenLiabilityExpDate.Equals(origCfi.GenLiabilityExpDate))
                        {
                            //We need to revalidate that this row exists.
                            result = true;
                            if (cfi.HasGeneralLiabilityInsurance())
                            {
                                origCI = GetGeneralLiabilityInsuranceFromCommitment(cfi);
                            }
                        }
                    }
                    // Same comparison over the ten umbrella columns.
                    if (type.Equals(CommitmentInsurance.CommitmentInsuranceType.Umbrella))
                    {
                        //Need to check umbrella here
                        if (!cfi.UmbrellaCompany.Equals(origCfi.UmbrellaCompany) ||
                            !cfi.UmbrellaEffectiveDate.Equals(origCfi.UmbrellaEffectiveDate) ||
                            !cfi.UmbrellaExpirationDate.Equals(origCfi.UmbrellaExpirationDate) ||
                            !cfi.UmbrellaLimit.Equals(origCfi.UmbrellaLimit) ||
                            !cfi.UmbrellaOverride.Equals(origCfi.UmbrellaOverride) ||
                            !cfi.UmbrellaReceived.Equals(origCfi.UmbrellaReceived) ||
                            !cfi.UmbrellaReceivedBy.Equals(origCfi.UmbrellaReceivedBy) ||
                            !cfi.UmbrellaReceivedDate.Equals(origCfi.UmbrellaReceivedDate) ||
                            !cfi.UmbrellaRequired.Equals(origCfi.UmbrellaRequired) ||
                            !cfi.UmbrellaPolicy.Equals(origCfi.UmbrellaPolicy))
                        {
                            //We need to revalidate that this row exists.
                            result = true;
                            if (cfi.HasUmbrellaInsurance())
                            {
                                origCI = GetUmbrellaInsuranceFromCommitment(cfi);
                            }
                        }
                    }
                    // Same comparison over the ten workers comp columns.
                    if (type.Equals(CommitmentInsurance.CommitmentInsuranceType.WorkersComp))
                    {
                        //Need to check workers comp here
                        if (!cfi.WorkersCompCompany.Equals(origCfi.WorkersCompCompany) ||
                            !cfi.WorkersCompEffDate.Equals(origCfi.WorkersCompEffDate) ||
                            !cfi.WorkersCompExpDate.Equals(origCfi.WorkersCompExpDate) ||
                            !cfi.WorkersCompLimit.Equals(origCfi.WorkersCompLimit) ||
                            !cfi.WorkCompReceivedDate.Equals(origCfi.WorkCompReceivedDate) ||
                            !cfi.WorkersCompOverride.Equals(origCfi.WorkersCompOverride) ||
                            !cfi.WorkersCompReceived.Equals(origCfi.WorkersCompReceived) ||
                            !cfi.WorkersCompReceivedBy.Equals(origCfi.WorkersCompReceivedBy) ||
                            !cfi.WorkersCompRequired.Equals(origCfi.WorkersCompRequired) ||
                            !cfi.WorkersCompPolicy.Equals(origCfi.WorkersCompPolicy))
                        {
                            //We need to revalidate that this row exists.
                            result = true;
                            if (cfi.HasWorkersCompInsurance())
                            {
                                origCI = GetWorkersCompInsuranceFromCommitment(cfi);
                            }
                        }
                    }
                    // Same comparison over the ten miscellaneous 1 columns.
                    if (type.Equals(CommitmentInsurance.CommitmentInsuranceType.Miscellaneous1))
                    {
                        if (!cfi.Miscellaneous1Company.Equals(origCfi.Miscellaneous1Company) ||
                            !cfi.Miscellanes1EffectvDat.Equals(origCfi.Miscellanes1EffectvDat) ||
                            !cfi.Miscellanes1ExpirtnDat.Equals(origCfi.Miscellanes1ExpirtnDat) ||
                            !cfi.Miscellaneous1Limit.Equals(origCfi.Miscellaneous1Limit) ||
                            !cfi.Miscellaneous1RecvdDat.Equals(origCfi.Miscellaneous1RecvdDat) ||
                            !cfi.Miscellaneous1Override.Equals(origCfi.Miscellaneous1Override) ||
                            !cfi.Miscellaneous1Received.Equals(origCfi.Miscellaneous1Received) ||
                            !cfi.Miscellaneous1RecvedBy.Equals(origCfi.Miscellaneous1RecvedBy) ||
                            !cfi.Miscellaneous1Required.Equals(origCfi.Miscellaneous1Required) ||
                            !cfi.Miscellaneous1Policy.Equals(origCfi.Miscellaneous1Policy))
                        {
                            //We need to revalidate that this row exists.
                            result = true;
                            if (cfi.HasMisc1Insurance())
                            {
                                origCI = GetMisc1InsuranceFromCommitment(cfi);
                            }
                        }
                    }
                    // Same comparison over the ten miscellaneous 2 columns.
                    if (type.Equals(CommitmentInsurance.CommitmentInsuranceType.Miscellaneous2))
                    {
                        if (!cfi.Miscellaneous2Company.Equals(origCfi.Miscellaneous2Company) ||
                            !cfi.Miscellanes2EffectvDat.Equals(origCfi.Miscellanes2EffectvDat) ||
                            !cfi.Miscellanes2ExpirtnDat.Equals(origCfi.Miscellanes2ExpirtnDat) ||
                            !cfi.Miscellaneous2Limit.Equals(origCfi.Miscellaneous2Limit) ||
                            !cfi.Miscellaneous2RecvdDat.Equals(origCfi.Miscellaneous2RecvdDat) ||
                            !cfi.Miscellaneous2Override.Equals(origCfi.Miscellaneous2Override) ||
                            !cfi.Miscellaneous2Received.Equals(origCfi.Miscellaneous2Received) ||
                            !cfi.Miscellaneous2RecvedBy.Equals(origCfi.Miscellaneous2RecvedBy) ||
                            !cfi.Miscellaneous2Required.Equals(origCfi.Miscellaneous2Required) ||
                            !cfi.Miscellaneous2Policy.Equals(origCfi.Miscellaneous2Policy))
                        {
                            //We need to revalidate that this row exists.
                            result = true;
                            if (cfi.HasMisc2Insurance())
                            {
                                origCI = GetMisc2InsuranceFromCommitment(cfi);
                            }
                        }
                    }

                    // Attachments are compared only when no field of the type differed, since
                    // result is already true otherwise. This check also catches notes or links
                    // changed through any other coverage type of the row, because they are stored
                    // once.
                    if (!result)
                    {
                        if (!AttachmentsHelper.FormatAttachments(cfi.Notes, cfi.Links).Equals(
                            AttachmentsHelper.FormatAttachments(origCfi.Notes, origCfi.Links)))
                        {
                            result = true;
                        }
                    }
                }
            }
            else
            {
                //We have never seen this record before, so we don't care and can overwrite it.
                result = false;
            }
            // Every caller in this class passes true, so a detected change aborts the caller by
            // throwing. The exception carries origCI, which may be null.
            if (result && throwIfDataConflict)
            {
                throw new DataConflictWithObjectException(RepTermCodeWrapper.ReplaceCustomDescriptions(
                    string.Format("Data Conflict:  [20I] {0} has changed.", cfi.Commitment)), origCI);                
            }
            // Reached only when nothing changed or the caller asked not to throw.
            return result;
        }

        /// <summary>
        /// Method will map  <see cref="CommitmentInsurance"/> to type of CommitmentInsurance.CommitmentInsuranceType.WorkersComp
        /// </summary>
        /// <param name="cfi">of type  <see cref="ICommitmentInsuranceFlat"/> </param>
        /// <returns></returns>
        private CommitmentInsurance GetWorkersCompInsuranceFromCommitment(ICommitmentInsuranceFlat cfi)
        {
            // Builds the workers comp entry from its own columns. Commitment, Vendor,
            // DateTimeStamp, Links and Notes come from the row's shared values, and every per-type
            // builder below fills them the same way.
            return new CommitmentInsurance
            {
                Type = CommitmentInsurance.CommitmentInsuranceType.WorkersComp,
                Commitment = cfi.Commitment,
                Vendor = cfi.Vendor,
                Company = cfi.WorkersCompCompany,
                EffectiveDate = cfi.WorkersCompEffDate,
                ExpirationDate = cfi.WorkersCompExpDate,
                Limit = cfi.WorkersCompLimit,
                Policy = cfi.WorkersCompPolicy,
                Received = cfi.WorkersCompReceived,
                Required = cfi.WorkersCompRequired,
                Override = cfi.WorkersCompOverride,
                ReceivedDate = cfi.WorkCompReceivedDate,
                ReceivedBy = cfi.WorkersCompReceivedBy,
                DateTimeStamp = cfi.DateTimeStamp,
                Links = cfi.Links,
                Notes = cfi.Notes
            };
        }

        /// <summary>
        ///  Method will map <see cref="CommitmentInsurance"/> to type of CommitmentInsurance.CommitmentInsuranceType.Automobile
        /// </summary>
        /// <param name="cfi">of type  <see cref="ICommitmentInsuranceFlat"/> </param>
        /// <returns></returns>
        private CommitmentInsurance GetAutomobileInsuranceFromCommitment(ICommitmentInsuranceFlat cfi)
        {
            // Automobile entry built from the automobile columns plus the row's shared values;
            // used when loading, when rebuilding the snapshot and when reporting a conflict.
            return new CommitmentInsurance
            {
                Type = CommitmentInsurance.CommitmentInsuranceType.Automobile,
                Commitment = cfi.Commitment,
                Vendor = cfi.Vendor,
                Company = cfi.AutomobileCompany,
                EffectiveDate = cfi.AutomobileEffectiveDate,
                ExpirationDate = cfi.AutomobileExpDate,
                Limit = cfi.AutomobileLimit,
                Policy = cfi.AutomobilePolicy,
                Received = cfi.AutomobileReceived,
                Required = cfi.AutomobileRequired,
                Override = cfi.AutomobileOverride,
                ReceivedDate = cfi.AutomobileReceivedDate,
                ReceivedBy = cfi.AutomobileReceivedBy,
                DateTimeStamp = cfi.DateTimeStamp,
                Links = cfi.Links,
                Notes = cfi.Notes
            };
        }

        /// <summary>
        ///  Method will map  <see cref="CommitmentInsurance"/> to type of CommitmentInsurance.CommitmentInsuranceType.GeneralLiability
        /// </summary>
        /// <param name="cfi">of type <see cref="ICommitmentInsuranceFlat"/> </param>
        /// <returns></returns>
        private CommitmentInsurance GetGeneralLiabilityInsuranceFromCommitment(ICommitmentInsuranceFlat cfi)
        {
            // General liability entry; the type set here is what Initialize gives every new row by
            // default.
            return new CommitmentInsurance
            {
                Type = CommitmentInsurance.CommitmentInsuranceType.GeneralLiability,
                Commitment = cfi.Commitment,
                Vendor = cfi.Vendor,
                Company = cfi.GeneralLiabilityCompany,
                EffectiveDate = cfi.GenLiabilityEffDate,
                ExpirationDate = cfi.GenLiabilityExpDate,
                Limit = cfi.GeneralLiabilityLimit,
                Policy = cfi.GeneralLiabilityPolicy,
                Received = cfi.GenLiabilityReceived,
                Required = cfi.GenLiabilityRequired,
                Override = cfi.GenLiabilityOverride,
                ReceivedDate = cfi.GenLiabReceivedDate,
                ReceivedBy = cfi.GenLiabReceivedBy,
                DateTimeStamp = cfi.DateTimeStamp,
                Links = cfi.Links,
                Notes = cfi.Notes
            };
        }

        /// <summary>
        ///  Method will map  <see cref="CommitmentInsurance"/> to CommitmentInsurance.CommitmentInsuranceType.Umbrella
        /// </summary>
        /// <param name="cfi">of type  <see cref="ICommitmentInsuranceFlat"/> </param>
        /// <returns></returns>
        private CommitmentInsurance GetUmbrellaInsuranceFromCommitment(ICommitmentInsuranceFlat cfi)
        {
            // Umbrella entry built from the umbrella columns plus the shared values.
            return new CommitmentInsurance
            {
                Type = CommitmentInsurance.CommitmentInsuranceType.Umbrella,
                Commitment = cfi.Commitment,
                Vendor = cfi.Vendor,
                Company = cfi.UmbrellaCompany,
                EffectiveDate = cfi.UmbrellaEffectiveDate,
                ExpirationDate = cfi.UmbrellaExpirationDate,
                Limit = cfi.UmbrellaLimit,
                Policy = cfi.UmbrellaPolicy,
                Received = cfi.UmbrellaReceived,
                Required = cfi.UmbrellaRequired,
                Override = cfi.UmbrellaOverride,
                ReceivedBy = cfi.UmbrellaReceivedBy,
                ReceivedDate = cfi.UmbrellaReceivedDate,
                DateTimeStamp = cfi.DateTimeStamp,
                Links = cfi.Links,
                Notes = cfi.Notes
            };
        }

        /// <summary>
        ///  Method will map <see cref="CommitmentInsurance"/> to type of CommitmentInsurance.CommitmentInsuranceType.Misc1
        /// </summary>
        /// <param name="cfi">of type  <see cref="ICommitmentInsuranceFlat"/> </param>
        /// <returns></returns>
        private CommitmentInsurance GetMisc1InsuranceFromCommitment(ICommitmentInsuranceFlat cfi)
        {
            // Miscellaneous 1 entry built from its own columns plus the shared values.
            return new CommitmentInsurance
            {
                Type = CommitmentInsurance.CommitmentInsuranceType.Miscellaneous1,
                Commitment = cfi.Commitment,
                Vendor = cfi.Vendor,
                Company = cfi.Miscellaneous1Company,
                EffectiveDate = cfi.Miscellanes1EffectvDat,
                ExpirationDate = cfi.Miscellanes1ExpirtnDat,
                Limit = cfi.Miscellaneous1Limit,
                Policy = cfi.Miscellaneous1Policy,
                Received = cfi.Miscellaneous1Received,
                Required = cfi.Miscellaneous1Required,
                Override = cfi.Miscellaneous1Override,
                ReceivedBy = cfi.Miscellaneous1RecvedBy,
                ReceivedDate = cfi.Miscellaneous1RecvdDat,
                DateTimeStamp = cfi.DateTimeStamp,
                Links = cfi.Links,
                Notes = cfi.Notes
            };

        }

        /// <summary>
        ///  Method will map <see cref="CommitmentInsurance"/> to CommitmentInsurance.CommitmentInsuranceType.Misc2
        /// </summary>
        /// <param name="cfi">of type <see cref="ICommitmentInsuranceFlat"/> </param>
        /// <returns></returns>
        private CommitmentInsurance GetMisc2InsuranceFromCommitment(ICommitmentInsuranceFlat cfi)
        {
            // Miscellaneous 2 entry built from its own columns plus the shared values.
            return new CommitmentInsurance
            {
                Type = CommitmentInsurance.CommitmentInsuranceType.Miscellaneous2,
                Commitment = cfi.Commitment,
                Vendor = cfi.Vendor,
                Company = cfi.Miscellaneous2Company,
                EffectiveDate = cfi.Miscellanes2EffectvDat,
                ExpirationDate = cfi.Miscellanes2ExpirtnDat,
                Limit = cfi.Miscellaneous2Limit,
                Policy = cfi.Miscellaneous2Policy,
                Received = cfi.Miscellaneous2Received,
                Required = cfi.Miscellaneous2Required,
                Override = cfi.Miscellaneous2Override,
                ReceivedBy = cfi.Miscellaneous2RecvedBy,
                ReceivedDate = cfi.Miscellaneous2RecvdDat,
                DateTimeStamp = cfi.DateTimeStamp,
                Links = cfi.Links,
                Notes = cfi.Notes
            };
        }
        #endregion
	}
}
