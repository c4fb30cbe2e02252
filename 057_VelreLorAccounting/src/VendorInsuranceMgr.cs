/*
 * Keeps an in-memory view of vendor insurance in which each flat vendor record from the repository
 * is split into up to six typed insurance items, and writes edits on those items back into that
 * flat record. _originalVendors holds each vendor's flat record as last synchronised, and
 * HasDataChangedUnderneath compares a fresh repository read against it, field by field for the
 * item's type, so a concurrent change raises a DataConflictWithObjectException instead of being
 * overwritten. Every writing path follows the same order: read the row, check for conflict, copy
 * the item into the row with PushChangesToFlatData, persist through _Update, then refresh the
 * cached baseline with UpdateOriginalVendor. Notes and links belong to the vendor rather than to
 * one item, so a change to them on one item is copied onto that vendor's other items. Writes for
 * the vendor named in SetVendorLockInformation go through a second repository, which relocks the
 * vendor after each write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;
using AttachmentsHelper = VelreLor.AccountingCore.Entities.AttachmentsHelper;

namespace VelreLor.Accounting
{
    public class VendorInsuranceMgr
    {
        // This class manages the processing of VendorInsurance.  It basically conatins a cache of VendorInsurance objects
        // as well as manages all CRUD functions against a database.  As such, it is the sole interface to all of its
        // underlying data.

        // This class assumes that it will not interact with any other instance of itself.  So it is not thread-safe, nor
        // is it multi-user safe.  

        IAPMasterRepository _apmRepository;
        /// <summary>
        /// Stays null until SetVendorLockInformation is called; _Update only uses it for the vendor
        /// held in _lockedVendor.
        /// </summary>
        IAPMasterRepository _apmRepositoryVendorLock;

        /// <summary>
        /// Holds at most one item per vendor and type pair once loaded through Add, and all items
        /// of one vendor carry the same Notes and Links.
        /// </summary>
        List<Domain.VendorInsurance> _VendorInsuranceList = new List<Domain.VendorInsurance>();
        /// <summary>
        /// Baseline per vendor code for conflict detection, keyed with the default case-sensitive
        /// string comparer, while _Update matches _lockedVendor ignoring case.
        /// </summary>
        Dictionary<string, Domain.IVendorInsuranceFlat> _originalVendors = new Dictionary<string, IVendorInsuranceFlat>();

        /// <summary>
        /// While empty, every write goes through _apmRepository.
        /// </summary>
        string _lockedVendor = string.Empty;    // Track if this vendor has been locked already.  For the same vendor if it is already locked,
                                                // we don't want to throw an error because of our code.
        [CLSCompliant(false)]
        public VendorInsuranceMgr(IAPMasterRepository apmRepository)
        {
            // The lock repository is left null, so until SetVendorLockInformation runs _Update
            // must take the normal branch.
            _apmRepository = apmRepository;
        }

        public IEnumerable<Domain.VendorInsurance> VendorInsurances
        {
            // Returns the list itself rather than a copy, so enumerating it while Add or Remove
            // changes it makes List throw on the next step of the enumeration.
            get { return _VendorInsuranceList; }
        }

        [CLSCompliant(false)]
        public void SetVendorLockInformation(string vendor, IAPMasterRepository apmRepositoryVendorLock)
        {
            // After this call, writes for that vendor are persisted and relocked through
            // apmRepositoryVendorLock, and passing an empty string sends all writes back to
            // _apmRepository.
            _lockedVendor = vendor;
            _apmRepositoryVendorLock = apmRepositoryVendorLock;
        }

        /// <summary>
        /// Formats the vendor's notes and links into one string, preferring the cached baseline so
        /// the text matches what conflict checks compare against, and returns an empty string when
        /// the vendor is neither cached nor found.
        /// </summary>
        public string GetVendorAttachments(string vendor)
        {
             //See if we already have a VendorInsurance for this vendor.
            string attachments = string.Empty;
            if (_originalVendors.Keys.Contains(vendor))
            {
                attachments = AttachmentsHelper.FormatAttachments(_originalVendors[vendor].Notes, _originalVendors[vendor].Links);
            }
            else
            {
                // The row read here is not cached, so each call for an uncached vendor reads the
                // repository again.
                IVendorInsuranceFlat vFlat = _apmRepository.GetVendorInsuranceByVendor(vendor);
                if (vFlat != null)
                    attachments = AttachmentsHelper.FormatAttachments(vFlat.Notes, vFlat.Links);
            }

            return attachments;
        }

        // Break out Insurance Items AND Attachments into separate items.
        public void Add(IVendorInsuranceFlat vfi)
        {
            // A vendor already in _originalVendors is skipped entirely, so loading the same vendor
            // twice neither duplicates its items nor replaces its baseline.
            if (!_originalVendors.ContainsKey(vfi.Vendor))
            {
                // A vendor with no insurance of any type gets no baseline here, and
                // HasDataChangedUnderneath then reports no change for it; Add(VendorInsurance)
                // stores such a baseline itself.
                bool insuranceExists = false;

                // Each type that the flat record reports yields one item, in the order
                // WorkersComp, Automobile, GeneralLiability, Umbrella, Misc1, Misc2; a vendor with
                // automobile and umbrella cover adds two items, both with the record's
                // DateTimeStamp, Notes and Links.
                if (vfi.HasWorkersCompInsurance()) { _VendorInsuranceList.Add(this.GetWorkersCompInsuranceFromVendor(vfi)); insuranceExists = true;}
                if (vfi.HasAutomobileInsurance()) { _VendorInsuranceList.Add(GetAutomobileInsuranceFromVendor(vfi)); insuranceExists = true;}
                if (vfi.HasGeneralLiabilityInsurance()) { _VendorInsuranceList.Add(GetGeneralLiabilityInsuranceFromVendor(vfi)); insuranceExists = true;}
                if (vfi.HasUmbrellaInsurance()) { _VendorInsuranceList.Add(GetUmbrellaInsuranceFromVendor(vfi)); insuranceExists = true;}
                if (vfi.HasMisc1Insurance()) { _VendorInsuranceList.Add(GetMisc1InsuranceFromVendor(vfi)); insuranceExists = true;}
                if (vfi.HasMisc2Insurance()) { _VendorInsuranceList.Add(GetMisc2InsuranceFromVendor(vfi)); insuranceExists = true;}

                //Do not add an instance of the original vendor insurance if that vendor doesn't have
                //any insurance...
                if (insuranceExists)
                    _originalVendors.Add(vfi.Vendor, vfi);
            }
        }

        /// <summary>
        /// Only sets the item's Type to GeneralLiability; the returned value is always 0.
        /// </summary>
        public int Initialize(Domain.VendorInsurance vi)
        {
            int ret = 0;

            vi.Type = Domain.VendorInsurance.VendorInsuranceType.GeneralLiability;

            return ret;
        }

        /// <summary>
        /// Clears one insurance type on the stored vendor row, leaving the vendor, its other types
        /// and its shared notes and links in place; a conflict found by the check throws before
        /// anything is written or removed.
        /// </summary>
        public void Remove(Domain.VendorInsurance vi)
        {
            // We only set blank values on the underlying object.

            // We expect that we were hte ones that pulled *ths* copy down from disk.  The the _VendorInsuranceList block would have pulled the 
            // corresponding _originalVendor.  If we don't find that _originalVendor on disk, then don't update what is there.
            if (!vi.DateTimeStamp.Equals(DateTime.MinValue))
            {
                // A fresh read is needed both as the row to write and as the value to compare
                // against the cached baseline.
                IVendorInsuranceFlat vFlat = _apmRepository.GetVendorInsuranceByVendor(vi.Vendor);
                // Only update our backing store if we have one to update and it has not been changed since when we read it.
                if (vFlat != null && !this.HasDataChangedUnderneath(vFlat, vi, true))
                {
                    // Pushing a new item of the same type with includeAttachments false overwrites
                    // only that type's nine columns with the values a new VendorInsurance holds.
                    VendorInsurance blankInsuranceItem = new VendorInsurance();
                    blankInsuranceItem.Type = vi.Type;
                    PushChangesToFlatData(blankInsuranceItem, vFlat, false);
                    _Update(vFlat);
                    // The baseline for this type is rebuilt from the row just written, again
                    // without attachments, so the next conflict check compares against the cleared
                    // values.
                    this.UpdateOriginalVendor(vi, _originalVendors[vi.Vendor], vFlat, false);
                    // Only the item of this vendor and type leaves the cache; the vendor's other
                    // items and its baseline stay.
                    _VendorInsuranceList.RemoveAll(ins => ins.Vendor == vi.Vendor && ins.Type == vi.Type);
                }
            }
        }

        /// <summary>
        /// Writes one edited item to its vendor row and throws DataConflictWithObjectException
        /// either when the row no longer exists or when the check below finds it changed since it
        /// was cached.
        /// </summary>
        public void Update(Domain.VendorInsurance vi)
        {
            // We need to set all the values of the original VendorInsurance object
            // to the VendorInsurance object that we were passed in.  To do this,
            // we update all the common fields and then assign the common fields to the
            // underlying VendorInsurance object because each VendorInsurance item is a reference type.

            IVendorInsuranceFlat vFlat = _apmRepository.GetVendorInsuranceByVendor(vi.Vendor);

            // Vendor comment and links go in as part of every insurance item.
            if (vFlat != null)
            {
                // With throwIfDataConflict true the check throws instead of returning true, so
                // reaching the body means no conflict was found.
                if (!this.HasDataChangedUnderneath(vFlat, vi, true))
                {
                    // Grab this before we overwrite their original state.
                    string newAttachments = AttachmentsHelper.FormatAttachments(vi.Notes, vi.Links);
                    // Both strings are taken before PushChangesToFlatData, because with
                    // includeAttachments true it replaces vFlat's Notes and Links with vi's and
                    // the two would then always be equal.
                    string origAttachments = AttachmentsHelper.FormatAttachments(vFlat.Notes, vFlat.Links);

                    // This will be comment, links inclusive.
                    PushChangesToFlatData(vi, vFlat, true);
                    // Persisting goes through _Update so a vendor locked by this instance is
                    // written through the lock repository and locked again.
                    _Update(vFlat);
                    // Refreshing the baseline from the written row keeps a later conflict check
                    // from mistaking this instance's own write for someone else's change.
                    this.UpdateOriginalVendor(vi, _originalVendors[vi.Vendor], vFlat, true);

                    // Get the date timestamp after the update.  Without this the next updated will fail.
                    vi.DateTimeStamp = vFlat.DateTimeStamp;
                    IEnumerable<VendorInsurance> theOneVi = _VendorInsuranceList.Where(ins => ins.Vendor == vi.Vendor && ins.Type == vi.Type);
                    if (theOneVi.Count() == 1)
                    {
                        VendorInsurance temp = theOneVi.First();
                        temp = vi;
                    }

                    // Sibling items are rewritten only when the attachment text differs; changing
                    // notes on the umbrella item from "a" to "b" copies "b" onto the same vendor's
                    // other items.
                    if (!newAttachments.Equals(origAttachments))
                        this.UpdateAttachmentsOnOtherVendorInsuranceItems(vi, newAttachments);
                    
                }
            }
            else
            {
                // The null second argument means the exception carries no insurance item, unlike
                // conflicts raised by HasDataChangedUnderneath.
                throw new DataConflictWithObjectException(RepTermCodeWrapper.ReplaceCustomDescriptions(string.Format("Data Conflict:  Vendor {0} no longer exists.", vi.Vendor)), null);
            }            
        }

        /// <summary>
        /// Copies one formatted attachments string onto every other item of the same vendor; vi is
        /// skipped because it already holds the new values.
        /// </summary>
        private void UpdateAttachmentsOnOtherVendorInsuranceItems(Domain.VendorInsurance vi, String attachments)
        {
             //We should update all other VendorInsuranceItems with the same vendor and notes.
            foreach (var item in this._VendorInsuranceList.Where(ins => ins.Vendor == vi.Vendor && ins.Type != vi.Type))
            {
                string notes = string.Empty;
                ArrayList al = new ArrayList();
                // Parsing inside the loop gives each item its own ArrayList instance, so the items
                // do not share one list with each other or with vi.
                AttachmentsHelper.ParseAttachments(attachments, out notes, out al);
                item.Links = al;
                item.Notes = notes;
            }
        }

        // This is an update when we don't have an item.  No need to update attachments on the other items.

        public void Add(Domain.VendorInsurance vi)
        {
            // Adds a new insurance type to a vendor that already exists in the repository; a
            // missing vendor throws DataException rather than the conflict exception Update
            // throws.
            IVendorInsuranceFlat vfi = _apmRepository.GetVendorInsuranceByVendor(vi.Vendor);

            if (vfi != null)
            {
                // Save the original item (this is needed for data checking).  We only want to track an original Vendor from the database for any data conflict checking.
                // If we don't do it here, we will miss the attachments for other vendor insurance infroamtion (for vendors that we didn't hit with
                // the VendorInsuranceMgr).
                if (!this._originalVendors.ContainsKey(vfi.Vendor))
                {
                    // Seeding through Add(IVendorInsuranceFlat) loads the vendor's existing types
                    // into the cache, so the duplicate check below also sees types never loaded
                    // before.
                    IVendorInsuranceFlat originalVfi = _apmRepository.GetVendorInsuranceByVendor(vi.Vendor);
                    this.Add(originalVfi);
                    // Add(IVendorInsuranceFlat) stores no baseline for a vendor without insurance,
                    // so this guarantees one exists before the conflict check and the
                    // _originalVendors lookup further down.
                    if (!this._originalVendors.ContainsKey(originalVfi.Vendor))
                        _originalVendors.Add(originalVfi.Vendor, originalVfi);
                }

                // Just because we don't have something in our _VendorInsuranceList, doesn't mean
                // that there isn't already something there.
                if (_VendorInsuranceList.Where(ins => ins.Vendor == vi.Vendor && ins.Type == vi.Type).Count() > 0)
                {
                    // A vendor that already holds general liability cover on disk, asked to add
                    // general liability again, fails here because the seeding step just put that
                    // item into the cache.
                    throw new System.Data.ConstraintException("An insurance certificate of this type already exists.");
                }
                else
                {
                    // If the underlying data has changed from what we had in our cache, we want to exit here.
                    if (!this.HasDataChangedUnderneath(vfi, vi, true))
                    {
                        // Grab this before we overwrite their original state.
                        string newAttachments = AttachmentsHelper.FormatAttachments(vi.Notes, vi.Links);
                        // Read before the push for the same reason as in Update: afterwards vfi's
                        // Notes and Links are vi's.
                        string origAttachments = AttachmentsHelper.FormatAttachments(vfi.Notes, vfi.Links);

                        // This will be comment, links inclusive.
                        this.PushChangesToFlatData(vi, vfi, true);
                        // Persisting happens before vi joins the cache, so a failing write leaves
                        // the cache without the new item.
                        _Update(vfi);

                        // Copy the new original into our cache.
                        this.UpdateOriginalVendor(vi, _originalVendors[vi.Vendor], vfi, true);

                        // The new item takes the written row's stamp, so Remove, which skips items
                        // whose stamp equals DateTime.MinValue, will act on it.
                        vi.DateTimeStamp = vfi.DateTimeStamp;
                        _VendorInsuranceList.Add(vi);

                        // We all the attachments on all insurance items are the same, update all the others.
                        if (!newAttachments.Equals(origAttachments))
                            this.UpdateAttachmentsOnOtherVendorInsuranceItems(vi, newAttachments);

                    }
                }
            }
            else
            {
                // The message goes through the same description replacement as other messages
                // here, with an extra numeric argument.
                throw new System.Data.DataException(RepTermCodeWrapper.ReplaceCustomDescriptions(250, string.Format("Data Conflict:  Vendor {0} no longer exists.", vi.Vendor)));
            }

        }

        /// <summary>
        /// Routes a write by vendor code: with _lockedVendor "ABC", a row for "abc" goes through
        /// the lock repository and is locked again, while a row for "XYZ" or any row while
        /// _lockedVendor is empty goes through _apmRepository.
        /// </summary>
        private void _Update(IVendorInsuranceFlat vfi)
        {
            // At this point, we have updated all the necessary fields.  Persist.
            if (string.IsNullOrEmpty(_lockedVendor) || !_lockedVendor.Equals(vfi.Vendor, StringComparison.InvariantCultureIgnoreCase))
            {
                _apmRepository.Update(vfi);
            }
            else
            {
                // This vendor is locked by us; persist through the locking repository and keep the lock.
                _apmRepositoryVendorLock.Update(vfi);
                _apmRepositoryVendorLock.LockVendor(vfi.Vendor);
            }
        }

        /// <summary>
        /// Copies vi's edits into the cached baseline without persisting anything, so a later
        /// conflict check against a repository that already holds those edits finds no difference;
        /// the vendor must already be in _originalVendors or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public void RefreshOriginalVendorInsurance(Domain.VendorInsurance vi, bool includeAttachments)
        {
            // This copies changes from the dialog into our underlying original VendorInsurance!!  This means that we should
            // no longer get any DataConflictWithObjectExceptions because we have already updated their original objects
            // with our changes.
            if (this._originalVendors[vi.Vendor] != null)
            {
                this.PushChangesToFlatData(vi, this._originalVendors[vi.Vendor], includeAttachments);

                // We only want to bring the one that we updated.  That one might be new, we don't want to refresh all the ones in the list, I don't think.
                if (_VendorInsuranceList.Where(ins => ins.Vendor == vi.Vendor && ins.Type == vi.Type).Count() == 0)
                    this._VendorInsuranceList.Add(vi);
            }
        }

        /// <summary>
        /// Resets the cached baseline for vi's type from the current repository row and drops the
        /// item from the cache without writing anything; when the row exists the vendor must
        /// already be cached.
        /// </summary>
        public void RemoveOriginalVendorInsurance(Domain.VendorInsurance vi)
        {
            IVendorInsuranceFlat vfiFromDisk = _apmRepository.GetVendorInsuranceByVendor(vi.Vendor);

            // If the vendor was deleted outside of the scope of this class, there is nothing to do at this point.
            if (vfiFromDisk != null)
            {


                // This copies changes from disk, down into our underlying original VendorINsurance!!  Which means, that when we click Ok on the dialog,
                // no nothing *should* have changed
                this.UpdateOriginalVendor(vi, this._originalVendors[vi.Vendor], vfiFromDisk, false);

                this._VendorInsuranceList.RemoveAll(ins => ins.Vendor == vi.Vendor && ins.Type == vi.Type);
            }
        }

        /// <summary>
        /// Builds a typed item from vfiFromDisk for vi's type and pushes it into origVfi, so only
        /// that type's columns, plus notes and links when includeAttachments is true, change in the
        /// baseline while other types keep their earlier values.
        /// </summary>
        private void UpdateOriginalVendor(Domain.VendorInsurance vi, IVendorInsuranceFlat origVfi,
            IVendorInsuranceFlat vfiFromDisk, bool includeAttachments)
        {
            Domain.VendorInsurance ni;

            if (vi.Type.Equals(Domain.VendorInsurance.VendorInsuranceType.Automobile))
            {
                ni = this.GetAutomobileInsuranceFromVendor(vfiFromDisk);
            }
            else if (vi.Type.Equals(Domain.VendorInsurance.VendorInsuranceType.GeneralLiability))
            {
                ni = this.GetGeneralLiabilityInsuranceFromVendor(vfiFromDisk);
            }
            else if (vi.Type.Equals(Domain.VendorInsurance.VendorInsuranceType.Miscellaneous1))
            {
                ni = this.GetMisc1InsuranceFromVendor(vfiFromDisk);
            }
            else if (vi.Type.Equals(Domain.VendorInsurance.VendorInsuranceType.Miscellaneous2))
            {
                ni = this.GetMisc2InsuranceFromVendor(vfiFromDisk);
            }
            else if (vi.Type.Equals(Domain.VendorInsurance.VendorInsuranceType.Umbrella))
            {
                ni = this.GetUmbrellaInsuranceFromVendor(vfiFromDisk);
            }
            else if (vi.Type.Equals(Domain.VendorInsurance.VendorInsuranceType.WorkersComp))
            {
                ni = this.GetWorkersCompInsuranceFromVendor(vfiFromDisk);
            }
            else
            {
                throw new NotFiniteNumberException();
            }

            // PushChangesToFlatData does not set DateTimeStamp, so the baseline keeps the stamp it
            // was cached with.
            PushChangesToFlatData(ni, origVfi, includeAttachments);
        }

        /// <summary>
        /// Maps the workers' compensation columns of the flat record onto a typed item; Received is
        /// derived as true exactly when the received date has a value.
        /// </summary>
        private VendorInsurance GetWorkersCompInsuranceFromVendor(IVendorInsuranceFlat vfi)
        {
            VendorInsurance vi = new VendorInsurance()
            {
                Type = VendorInsurance.VendorInsuranceType.WorkersComp,
                Vendor = vfi.Vendor,
                Company = vfi.WorkCompInsCmpany,
                EffectiveDate = vfi.WorkCompEffectDt,
                ExpirationDate = vfi.WorkCompExpirDt,
                Limit = vfi.WorkCompInsLimit,
                Policy = vfi.WorkCompPolicyNum,
                Received = vfi.WorkCompInsReceivedDt.HasValue,
                Required = vfi.WorkCompInsProofReq,
                RequiredPerCommitment = vfi.WorkCompRequirePerCommitment,
                Override = vfi.WorkCompInsOverride,
                ReceivedDate = vfi.WorkCompInsReceivedDt,
                DateTimeStamp = vfi.DateTimeStamp,
                Links = vfi.Links,
                Notes = vfi.Notes
            };

            return vi;
        }

        /// <summary>
        /// Same mapping for the automobile columns, with Received taken from whether
        /// AutoInsReceivedDt has a value.
        /// </summary>
        private VendorInsurance GetAutomobileInsuranceFromVendor(IVendorInsuranceFlat vfi)
        {
            VendorInsurance vi = new VendorInsurance()
            {
                Type = VendorInsurance.VendorInsuranceType.Automobile,
                Vendor = vfi.Vendor,
                Company = vfi.AutoInsCompany,
                EffectiveDate = vfi.AutoInsEffectDt,
                ExpirationDate = vfi.AutoInsExpirDt,
                Limit = vfi.AutoInsLimit,
                Policy = vfi.AutoInsPolicyNum,
                Received = vfi.AutoInsReceivedDt.HasValue,
                Required = vfi.AutoInsProofReq,
                RequiredPerCommitment = vfi.AutoInsRequirePerCommitment,
                Override = vfi.AutoInsOverride,
                ReceivedDate = vfi.AutoInsReceivedDt,
                DateTimeStamp = vfi.DateTimeStamp,
                Links = vfi.Links,
                Notes = vfi.Notes
            };

            return vi;
        }

        /// <summary>
        /// Same mapping for the general liability columns, which mix the GLIns and GenLiabIns name
        /// prefixes.
        /// </summary>
        private VendorInsurance GetGeneralLiabilityInsuranceFromVendor(IVendorInsuranceFlat vfi)
        {
            VendorInsurance vi = new VendorInsurance()
            {
                Type = VendorInsurance.VendorInsuranceType.GeneralLiability,
                Vendor = vfi.Vendor,
                Company = vfi.GLInsCompany,
                EffectiveDate = vfi.GLInsEffectiveDt,
                ExpirationDate = vfi.GLInsExpirationDt,
                Limit = vfi.GLInsLimit,
                Policy = vfi.GLInsPolicyNumber,
                Received = vfi.GenLiabInsReceivedDt.HasValue,
                Required = vfi.GenLiabInsProofReq,
                RequiredPerCommitment = vfi.GenLiabInsReqPerCommitment,
                Override = vfi.GenLiabInsOverride,
                ReceivedDate = vfi.GenLiabInsReceivedDt,
                DateTimeStamp = vfi.DateTimeStamp,
                Links = vfi.Links,
                Notes = vfi.Notes
            };

            return vi;
        }

        /// <summary>
        /// Same mapping for the umbrella columns, with Received taken from UmbInsReceivedDt.
        /// </summary>
        private VendorInsurance GetUmbrellaInsuranceFromVendor(IVendorInsuranceFlat vfi)
        {
            VendorInsurance vi = new VendorInsurance()
            {
                Type = VendorInsurance.VendorInsuranceType.Umbrella,
                Vendor = vfi.Vendor,
                Company = vfi.UmbrellaInsCompany,
                EffectiveDate = vfi.UmbInsEffectiveDt,
                ExpirationDate = vfi.UmbInsExpirDt,
                Limit = vfi.UmbrellaInsLimit,
                Policy = vfi.UmbInsPolicyNum,
                Received = vfi.UmbInsReceivedDt.HasValue,
                Required = vfi.UmbrellaInsProofReq,
                RequiredPerCommitment = vfi.UmbRequirePerCommitment,
                Override = vfi.UmbrellaInsOverride,
                ReceivedDate = vfi.UmbInsReceivedDt,
                DateTimeStamp = vfi.DateTimeStamp,
                Links = vfi.Links,
                Notes = vfi.Notes
            };

            return vi;
        }

        /// <summary>
        /// Same mapping for the first miscellaneous set of columns.
        /// </summary>
        private VendorInsurance GetMisc1InsuranceFromVendor(IVendorInsuranceFlat vfi)
        {
            VendorInsurance vi = new VendorInsurance()
            {
                Type = VendorInsurance.VendorInsuranceType.Miscellaneous1,
                Vendor = vfi.Vendor,
                Company = vfi.Miscellaneous1InsCmpny,
                EffectiveDate = vfi.Miscellns1InsEffctvDt,
                ExpirationDate = vfi.Miscellanes1InsExprDt,
                Limit = vfi.Miscellaneous1InsLimit,
                Policy = vfi.Miscellns1InsPolcyNum,
                Received = vfi.Miscellans1InsRecvdDt.HasValue,
                Required = vfi.Miscellanes1InsPrfReq,
                RequiredPerCommitment = vfi.Misclln1InsReqperCmp,
                Override = vfi.Miscellaneous1InsOvrrd,
                ReceivedDate = vfi.Miscellans1InsRecvdDt,
                DateTimeStamp = vfi.DateTimeStamp,
                Links = vfi.Links,
                Notes = vfi.Notes
            };

            return vi;
        }

        /// <summary>
        /// Same mapping for the second miscellaneous set of columns.
        /// </summary>
        private VendorInsurance GetMisc2InsuranceFromVendor(IVendorInsuranceFlat vfi)
        {
            VendorInsurance vi = new VendorInsurance()
            {
                Type = VendorInsurance.VendorInsuranceType.Miscellaneous2,
                Vendor = vfi.Vendor,
                Company = vfi.Miscellaneous2InsCmpny,
                EffectiveDate = vfi.Miscellns2InsEffctvDt,
                ExpirationDate = vfi.Miscellanes2InsExprDt,
                Limit = vfi.Miscellaneous2InsLimit,
                Policy = vfi.Miscellns2InsPolcyNum,
                Received = vfi.Miscellans2InsRecvdDt.HasValue,
                Required = vfi.Miscellanes2InsPrfReq,
                RequiredPerCommitment = vfi.Misclln2InsReqperCmp,
                Override = vfi.Miscellaneous2InsOvrrd,
                ReceivedDate = vfi.Miscellans2InsRecvdDt,
                DateTimeStamp = vfi.DateTimeStamp,
                Links = vfi.Links,
                Notes = vfi.Notes
            };

            return vi;
        }

        /// <summary>
        /// Writes the item's values into the columns of its type and leaves the other five types
        /// untouched; Received, Vendor and DateTimeStamp are not written, so only ReceivedDate
        /// decides what is stored for receipt.
        /// </summary>
        private void PushChangesToFlatData(VendorInsurance vi, IVendorInsuranceFlat vfi, bool includeAttachments)
        {
            if (vi.Type.Equals(VendorInsurance.VendorInsuranceType.Automobile))
            {
                vfi.AutoInsCompany = vi.Company;
                vfi.AutoInsEffectDt = vi.EffectiveDate;
                vfi.AutoInsExpirDt = vi.ExpirationDate;
                vfi.AutoInsLimit = vi.Limit;
                vfi.AutoInsPolicyNum = vi.Policy;
                vfi.AutoInsProofReq = vi.Required;
                vfi.AutoInsRequirePerCommitment = vi.RequiredPerCommitment;
                vfi.AutoInsReceivedDt = vi.ReceivedDate;
                vfi.AutoInsOverride = vi.Override;
            }
            else if (vi.Type.Equals(VendorInsurance.VendorInsuranceType.GeneralLiability))
            {
                vfi.GLInsCompany = vi.Company;
                vfi.GLInsLimit = vi.Limit;
                vfi.GLInsPolicyNumber = vi.Policy;
                vfi.GLInsEffectiveDt = vi.EffectiveDate;
                vfi.GLInsExpirationDt = vi.ExpirationDate;
                vfi.GenLiabInsProofReq = vi.Required;
                vfi.GenLiabInsReqPerCommitment = vi.RequiredPerCommitment;
                vfi.GenLiabInsReceivedDt = vi.ReceivedDate;
                vfi.GenLiabInsOverride = vi.Override;
            }
            else if (vi.Type.Equals(VendorInsurance.VendorInsuranceType.Umbrella))
            {
                vfi.UmbrellaInsCompany = vi.Company;
                vfi.UmbInsEffectiveDt = vi.EffectiveDate;
                vfi.UmbInsExpirDt = vi.ExpirationDate;
                vfi.UmbrellaInsLimit = vi.Limit;
                vfi.UmbInsPolicyNum = vi.Policy;
                vfi.UmbrellaInsProofReq = vi.Required;
                vfi.UmbRequirePerCommitment = vi.RequiredPerCommitment;
                vfi.UmbInsReceivedDt = vi.ReceivedDate;
                vfi.UmbrellaInsOverride = vi.Override;
            }
            else if (vi.Type.Equals(VendorInsurance.VendorInsuranceType.WorkersComp))
            {
                vfi.WorkCompInsCmpany = vi.Company;
                vfi.WorkCompEffectDt = vi.EffectiveDate;
                vfi.WorkCompExpirDt = vi.ExpirationDate;
                vfi.WorkCompInsLimit = vi.Limit;
                vfi.WorkCompPolicyNum = vi.Policy;
                vfi.WorkCompInsReceivedDt = vi.ReceivedDate;
                vfi.WorkCompInsProofReq = vi.Required;
                vfi.WorkCompRequirePerCommitment = vi.RequiredPerCommitment;
                vfi.WorkCompInsOverride = vi.Override;
            }
            else if (vi.Type.Equals(VendorInsurance.VendorInsuranceType.Miscellaneous1))
            {
                vfi.Miscellaneous1InsCmpny = vi.Company;
                vfi.Miscellaneous1InsLimit = vi.Limit;
                vfi.Miscellns1InsPolcyNum = vi.Policy;
                vfi.Miscellans1InsRecvdDt = vi.ReceivedDate;
                vfi.Miscellanes1InsPrfReq = vi.Required;
                vfi.Misclln1InsReqperCmp = vi.RequiredPerCommitment;
                vfi.Miscellns1InsEffctvDt = vi.EffectiveDate;
                vfi.Miscellanes1InsExprDt = vi.ExpirationDate;
                vfi.Miscellaneous1InsOvrrd = vi.Override;
            }
            else if (vi.Type.Equals(VendorInsurance.VendorInsuranceType.Miscellaneous2))
            {
                vfi.Miscellaneous2InsCmpny = vi.Company;
                vfi.Miscellaneous2InsLimit = vi.Limit;
                vfi.Miscellns2InsPolcyNum = vi.Policy;
                vfi.Miscellans2InsRecvdDt = vi.ReceivedDate;
                vfi.Miscellanes2InsPrfReq = vi.Required;
                vfi.Misclln2InsReqperCmp = vi.RequiredPerCommitment;
                vfi.Miscellns2InsEffctvDt = vi.EffectiveDate;
                vfi.Miscellanes2InsExprDt = vi.ExpirationDate;
                vfi.Miscellaneous2InsOvrrd = vi.Override;
            }
            else
            {
                // A type outside the six handled above throws NotSupportedException before any
                // attachments are written.
                throw new NotSupportedException();
            }

            // Remove and RemoveOriginalVendorInsurance pass false, so clearing or resetting one
            // type keeps the vendor's shared notes and links.
            if (includeAttachments)
            {
                vfi.Links = vi.Links;
                vfi.Notes = vi.Notes;
            }
        }

        /// <summary>
        /// Compares the repository row against the cached baseline for the nine columns of vi's
        /// type only, then the formatted attachments if none of those differ; a concurrent change
        /// to another type is not counted, and the stamp is never compared.
        /// </summary>
        private bool HasDataChangedUnderneath(IVendorInsuranceFlat vfi, VendorInsurance vi, bool throwIfDataConflict)
        {
            // Starting at true means a vendor key cached with a null value counts as changed.
            bool ret = true;
            Domain.VendorInsurance.VendorInsuranceType origType = vi.Type;
            
            // This is the original VendorInsurance that we got from the database...
            IVendorInsuranceFlat origVendor = null;
            // Stays null unless a column differs and the repository row still has that type, so
            // the exception can carry the repository's version of the item.
            Domain.VendorInsurance insuranceItem = null;
            // An uncached vendor has no baseline to compare with and counts as unchanged.
            if (this._originalVendors.TryGetValue(vfi.Vendor, out origVendor))
            {
                if (origVendor != null)
                {
                    ret = false;
                    if (origType.Equals(Domain.VendorInsurance.VendorInsuranceType.Automobile))
                    {
                        if (!vfi.AutoInsCompany.Equals(origVendor.AutoInsCompany) ||
                            !vfi.AutoInsEffectDt.Equals(origVendor.AutoInsEffectDt) ||
                            !vfi.AutoInsExpirDt.Equals(origVendor.AutoInsExpirDt) ||
                            !vfi.AutoInsLimit.Equals(origVendor.AutoInsLimit) ||
                            !vfi.AutoInsOverride.Equals(origVendor.AutoInsOverride) ||
                            !vfi.AutoInsReceivedDt.Equals(origVendor.AutoInsReceivedDt) ||
                            !vfi.AutoInsProofReq.Equals(origVendor.AutoInsProofReq) ||
                            !vfi.AutoInsRequirePerCommitment.Equals(origVendor.AutoInsRequirePerCommitment) ||
                            !vfi.AutoInsPolicyNum.Equals(origVendor.AutoInsPolicyNum))
                        {
                            ret = true;
                            if (vfi.HasAutomobileInsurance())
                                insuranceItem = this.GetAutomobileInsuranceFromVendor(vfi);
                        }
                    }
                    if (origType.Equals(Domain.VendorInsurance.VendorInsuranceType.GeneralLiability))
                    {
                        // If the cached general liability limit is 1000000 and the repository now
                        // holds 2000000 for a GeneralLiability item, ret becomes true and the
                        // exception carries the item built from the repository row.
                        if (!vfi.GLInsCompany.Equals(origVendor.GLInsCompany) ||
                            !vfi.GLInsLimit.Equals(origVendor.GLInsLimit) ||
                            !vfi.GLInsPolicyNumber.Equals(origVendor.GLInsPolicyNumber) ||
                            !vfi.GenLiabInsOverride.Equals(origVendor.GenLiabInsOverride) ||
                            !vfi.GenLiabInsProofReq.Equals(origVendor.GenLiabInsProofReq) ||
                            !vfi.GenLiabInsReqPerCommitment.Equals(origVendor.GenLiabInsReqPerCommitment) ||
                            !vfi.GenLiabInsReceivedDt.Equals(origVendor.GenLiabInsReceivedDt) ||
                            !vfi.GLInsEffectiveDt.Equals(origVendor.GLInsEffectiveDt) ||
                            !vfi.GLInsExpirationDt.Equals(origVendor.GLInsExpirationDt))
                        {
                            ret = true;
                            if (vfi.HasGeneralLiabilityInsurance())
                                insuranceItem = this.GetGeneralLiabilityInsuranceFromVendor(vfi);
                        }
                    }                    
                    if (origType.Equals(Domain.VendorInsurance.VendorInsuranceType.Umbrella))
                    {
                        if (!vfi.UmbrellaInsCompany.Equals(origVendor.UmbrellaInsCompany) ||
                            !vfi.UmbInsEffectiveDt.Equals(origVendor.UmbInsEffectiveDt) ||
                            !vfi.UmbInsExpirDt.Equals(origVendor.UmbInsExpirDt) ||
                            !vfi.UmbrellaInsLimit.Equals(origVendor.UmbrellaInsLimit) ||
                            !vfi.UmbrellaInsOverride.Equals(origVendor.UmbrellaInsOverride) ||
                            !vfi.UmbInsReceivedDt.Equals(origVendor.UmbInsReceivedDt) ||
                            !vfi.UmbrellaInsProofReq.Equals(origVendor.UmbrellaInsProofReq) ||
                            !vfi.UmbRequirePerCommitment.Equals(origVendor.UmbRequirePerCommitment) ||
                            !vfi.UmbInsPolicyNum.Equals(origVendor.UmbInsPolicyNum))
                        {
                            ret = true;
                            if (vfi.HasUmbrellaInsurance())
                                insuranceItem = this.GetUmbrellaInsuranceFromVendor(vfi);
                        }

                    }
                    if (origType.Equals(Domain.VendorInsurance.VendorInsuranceType.WorkersComp))
                    {
                        if (!vfi.WorkCompInsCmpany.Equals(origVendor.WorkCompInsCmpany) ||
                            !vfi.WorkCompEffectDt.Equals(origVendor.WorkCompEffectDt) ||
                            !vfi.WorkCompExpirDt.Equals(origVendor.WorkCompExpirDt) ||
                            !vfi.WorkCompInsLimit.Equals(origVendor.WorkCompInsLimit) ||
                            !vfi.WorkCompInsReceivedDt.Equals(origVendor.WorkCompInsReceivedDt) ||
                            !vfi.WorkCompInsOverride.Equals(origVendor.WorkCompInsOverride) ||
                            !vfi.WorkCompInsProofReq.Equals(origVendor.WorkCompInsProofReq) ||
                            !vfi.WorkCompRequirePerCommitment.Equals(origVendor.WorkCompRequirePerCommitment) ||
                            !vfi.WorkCompPolicyNum.Equals(origVendor.WorkCompPolicyNum))
                        {
                            ret = true;
                            if (vfi.HasWorkersCompInsurance())
                                insuranceItem = this.GetWorkersCompInsuranceFromVendor(vfi);
                        }
                    }
                    if (origType.Equals(Domain.VendorInsurance.VendorInsuranceType.Miscellaneous1))
                    {
                        if (!vfi.Miscellaneous1InsCmpny.Equals(origVendor.Miscellaneous1InsCmpny) ||
                            !vfi.Miscellns1InsEffctvDt.Equals(origVendor.Miscellns1InsEffctvDt) ||
                            !vfi.Miscellanes1InsExprDt.Equals(origVendor.Miscellanes1InsExprDt) ||
                            !vfi.Miscellaneous1InsLimit.Equals(origVendor.Miscellaneous1InsLimit) ||
                            !vfi.Miscellans1InsRecvdDt.Equals(origVendor.Miscellans1InsRecvdDt) ||
                            !vfi.Miscellaneous1InsOvrrd.Equals(origVendor.Miscellaneous1InsOvrrd) ||
                            !vfi.Miscellanes1InsPrfReq.Equals(origVendor.Miscellanes1InsPrfReq) ||
                            !vfi.Misclln1InsReqperCmp.Equals(origVendor.Misclln1InsReqperCmp) ||
                            !vfi.Miscellns1InsPolcyNum.Equals(origVendor.Miscellns1InsPolcyNum))
                        {
                            ret = true;
                            if (vfi.HasMisc1Insurance())
                                insuranceItem = this.GetMisc1InsuranceFromVendor(vfi);
                        }
                    }
                    if (origType.Equals(Domain.VendorInsurance.VendorInsuranceType.Miscellaneous2))
                    {
                        if (!vfi.Miscellaneous2InsCmpny.Equals(origVendor.Miscellaneous2InsCmpny) ||
                            !vfi.Miscellns2InsEffctvDt.Equals(origVendor.Miscellns2InsEffctvDt) ||
                            !vfi.Miscellanes2InsExprDt.Equals(origVendor.Miscellanes2InsExprDt) ||
                            !vfi.Miscellaneous2InsLimit.Equals(origVendor.Miscellaneous2InsLimit) ||
                            !vfi.Miscellans2InsRecvdDt.Equals(origVendor.Miscellans2InsRecvdDt) ||
                            !vfi.Miscellaneous2InsOvrrd.Equals(origVendor.Miscellaneous2InsOvrrd) ||
                            !vfi.Miscellanes2InsPrfReq.Equals(origVendor.Miscellanes2InsPrfReq) ||
                            !vfi.Misclln2InsReqperCmp.Equals(origVendor.Misclln2InsReqperCmp) ||
                            !vfi.Miscellns2InsPolcyNum.Equals(origVendor.Miscellns2InsPolcyNum))
                        {
                            ret = true;
                            if (vfi.HasMisc2Insurance())
                                insuranceItem = this.GetMisc2InsuranceFromVendor(vfi);
                        }
                    }
                    // If nothing else has changed, check notes and links.
                    if (!ret)
                    {
                        // Attachments are compared as formatted strings, so notes or links that
                        // differ in any way count as a change even when no insurance column
                        // differs.
                        if (!AttachmentsHelper.FormatAttachments(vfi.Notes, vfi.Links).Equals(
                                AttachmentsHelper.FormatAttachments(origVendor.Notes, origVendor.Links)))
                            ret = true;
                    }
                }
            }
            else
            {
                ret = false;
            }


            // Callers passing true therefore never receive true; they get either false or this
            // exception.
            if (ret && throwIfDataConflict)
                throw new DataConflictWithObjectException(RepTermCodeWrapper.ReplaceCustomDescriptions(string.Format("Data Conflict:  Vendor {0} has changed.", vfi.Vendor)), insuranceItem); 

            // Only reached with throwIfDataConflict false, or when no change was found.
            return ret;             
        }
    }
}
