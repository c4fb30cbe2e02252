/*
 * Maps lien waiver compliance records between the data engine's named fields and objects that
 * implement ILienWaiverCompliance, in both directions. GetFields lists every mapped field and
 * GetKeyFields gives the ordered fields of each index. SetField copies one engine value into the
 * record, and GetField reads one back out. Both switches and GetFields use the same field-name
 * constants, so a field added to one must be added to all three. BeginLoadData and EndLoadData
 * pass load notifications through to records that support them, and the four notes-and-attachments
 * methods move notes text and link lists separately from the fields. The mapper holds no fields of
 * its own, so every call works only on the object passed in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// LienWaiverCompliance Data Mapper, used by the I/O Router
    /// </summary>
    public class LienWaiverComplianceDataMapper : IDataMapper, IDataMapperNotesAndAttachments
    {
        #region IDataMapper implementation

        /// <summary>
        /// Callback executed by IO Router before loading data. If the record has an implementation of INotifyLoadData,
        /// it gets the notification.
        /// </summary>
        /// <param name="dataObject"></param>
        public void BeginLoadData(object dataObject)
        {
            // The as-cast yields null for objects that do not implement INotifyLoadData, so such
            // records get no notification and raise no exception.
            INotifyLoadData o = dataObject as INotifyLoadData;
            if (o != null)
            {
                o.BeginLoadData();
            }
        }

        /// <summary>
        /// Counterpart of BeginLoadData under the same rule: a record gets this call only if it
        /// implements INotifyLoadData, and any other object is silently skipped.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            // INotifyLoadData implementation
            INotifyLoadData o = dataObject as INotifyLoadData;
            if (o != null)
            {
                o.EndLoadData();
            }
        }

        /// <summary>
        /// Builds a new list of all 30 field names on each call, so a caller can alter the returned
        /// list without affecting later calls. Every name listed here has a matching case in both
        /// SetField and GetField.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            List<string> l = new List<string>();
            // the fields built into CRE
            l.Add(Constants.LienWaiverFields.LienWaiverId);
            l.Add(Constants.LienWaiverFields.PrimaryLienWaiverId);
            l.Add(Constants.LienWaiverFields.PrimaryVendor);
            l.Add(Constants.LienWaiverFields.SecondaryVendorId);           
            l.Add(Constants.LienWaiverFields.SecondaryVendorRelationship);
            l.Add(Constants.LienWaiverFields.LienWaiverType);
            l.Add(Constants.LienWaiverFields.VendorLevel);
            l.Add(Constants.LienWaiverFields.Job);
            l.Add(Constants.LienWaiverFields.Commitment);
            l.Add(Constants.LienWaiverFields.Invoice);
            l.Add(Constants.LienWaiverFields.CreditCardRefReferenceNumber);
            l.Add(Constants.LienWaiverFields.EFTRefNum);           
            l.Add(Constants.LienWaiverFields.LienWaiverAmount);
            l.Add(Constants.LienWaiverFields.InvoiceAmount);
            l.Add(Constants.LienWaiverFields.DateIssued);
            l.Add(Constants.LienWaiverFields.ThroughDate);
            l.Add(Constants.LienWaiverFields.Received);
            l.Add(Constants.LienWaiverFields.Voided);
            l.Add(Constants.LienWaiverFields.DateReceived);
            l.Add(Constants.LienWaiverFields.ReceivedBy);
            l.Add(Constants.LienWaiverFields.Override);
            l.Add(Constants.LienWaiverFields.PaymentId);
            l.Add(Constants.LienWaiverFields.PaymentType);
            l.Add(Constants.LienWaiverFields.BankAccount);
            l.Add(Constants.LienWaiverFields.Check);
            l.Add(Constants.LienWaiverFields.CreditCardId);
            l.Add(Constants.LienWaiverFields.OriginalLWSource);
            l.Add(Constants.LienWaiverFields.OperatorStamp);
            // DateTimeStamp and TimeStamp are two engine fields backed by the single DateTimeStamp
            // property on the record; SetField merges the two halves.
            l.Add(Constants.LienWaiverFields.DateTimeStamp);           
            l.Add(Constants.LienWaiverFields.TimeStamp);
            return l;

        }

        /// <summary>
        /// Returns the ordered field list of one index. Key 0 is the ID alone, and each other
        /// supported index is named by a LienWaiverIndex value. For example,
        /// CommitmentVendorReceivedLWID yields Job, PrimaryVendor, Received, LienWaiverId. Every
        /// index ends with LienWaiverId, so each key stays unique even when the leading fields
        /// repeat across records.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // the indexes built into CRE
            List<string> l = new List<string>();
            // C# rejects duplicate case labels, so none of these LienWaiverIndex values equals 0
            // or each other. Any number not listed falls to the default branch.
            switch (keyNum)
            {
                case 0:
                    l.Add(Constants.LienWaiverFields.LienWaiverId);
                    break;
                
                case (int)Constants.LienWaiverIndex.VendorCommitmentTypeLWID:
                    l.Add(Constants.LienWaiverFields.PrimaryVendor);
                    l.Add(Constants.LienWaiverFields.Job);
                    l.Add(Constants.LienWaiverFields.LienWaiverType);
                    l.Add(Constants.LienWaiverFields.LienWaiverId);
                    break;

                case (int)Constants.LienWaiverIndex.CommitmentLWID:
                    l.Add(Constants.LienWaiverFields.Job);
                    l.Add(Constants.LienWaiverFields.LienWaiverId);
                    break;

                case (int)Constants.LienWaiverIndex.CommitmentReceivedLWID:
                    l.Add(Constants.LienWaiverFields.Job);
                    l.Add(Constants.LienWaiverFields.Received);
                    l.Add(Constants.LienWaiverFields.LienWaiverId);
                    break;

                case (int)Constants.LienWaiverIndex.CommitmentVendorReceivedLWID:
                    l.Add(Constants.LienWaiverFields.Job);
                    l.Add(Constants.LienWaiverFields.PrimaryVendor);
                    l.Add(Constants.LienWaiverFields.Received);
                    l.Add(Constants.LienWaiverFields.LienWaiverId);
                    break;

                case (int)Constants.LienWaiverIndex.CommitmentVoidLWID:
                    l.Add(Constants.LienWaiverFields.Job);
                    l.Add(Constants.LienWaiverFields.Voided);
                    l.Add(Constants.LienWaiverFields.LienWaiverId);
                    break;

                case (int)Constants.LienWaiverIndex.CommitmentVendorVoidLWID:
                    l.Add(Constants.LienWaiverFields.Job);
                    l.Add(Constants.LienWaiverFields.PrimaryVendor);
                    l.Add(Constants.LienWaiverFields.Voided);
                    l.Add(Constants.LienWaiverFields.LienWaiverId);
                    break;

                case (int)Constants.LienWaiverIndex.FullCommitmentLWID:
                    l.Add(Constants.LienWaiverFields.PrimaryVendor);
                    l.Add(Constants.LienWaiverFields.Job);
                    l.Add(Constants.LienWaiverFields.Commitment);
                    l.Add(Constants.LienWaiverFields.LienWaiverType);
                    l.Add(Constants.LienWaiverFields.LienWaiverId);
                    break;

                case (int)Constants.LienWaiverIndex.SecondaryVendorLWID:
                    l.Add(Constants.LienWaiverFields.SecondaryVendorId);
                    l.Add(Constants.LienWaiverFields.LienWaiverId);
                    break;

                case (int)Constants.LienWaiverIndex.PrimaryLienWaiverIDLWID:
                    l.Add(Constants.LienWaiverFields.PrimaryLienWaiverId);
                    l.Add(Constants.LienWaiverFields.LienWaiverId);
                    break;

                // An unknown key number throws NotImplementedException instead of returning an
                // empty list, so an unmapped index shows up as an exception rather than as a key
                // with no fields.
                default:
                    // should never get here
                    throw new NotImplementedException();

            }
            return l;
        }

        // SetField is used to convert a value from a CRE Open Data Engine Marshal.Fields[] object to an
        // application typed object (LienWaiverCompliance.DateIssued).  The underlying type of the value being 
        // passed in is whatever CRE has set in the Data Dictionary.
        public void SetField(object dataObject, string fieldName, object value)
        {
            // Objects that are not an ILienWaiverCompliance, and field names with no case below,
            // are ignored without error. Each cast unboxes, so value must be boxed as exactly the
            // target type; a boxed int given for a double field, for instance, throws
            // InvalidCastException.
            ILienWaiverCompliance o = dataObject as ILienWaiverCompliance;
            if (o != null)
            {
                switch (fieldName)
                {
                    case Constants.LienWaiverFields.LienWaiverId:
                        o.LienWaiverId = (double)value;
                        break;

                    case Constants.LienWaiverFields.PrimaryLienWaiverId:
                        o.PrimaryLienWaiverId = (double)value;
                        break;

                    case Constants.LienWaiverFields.PrimaryVendor:
                        o.PrimaryVendor = (string)value;
                        break;

                    case Constants.LienWaiverFields.SecondaryVendorId:
                        o.SecondaryVendorId = (double)value;
                        break;

                    case Constants.LienWaiverFields.SecondaryVendorRelationship:
                        o.SecondaryVendorRelationship = (string)value;
                        break;

                    case Constants.LienWaiverFields.LienWaiverType:
                        // LienWaiverType, VendorLevel and PaymentType are unboxed as Int16, and no
                        // range check is made on them here.
                        o.LienWaiverType = (Int16)value;
                        break;

                    case Constants.LienWaiverFields.VendorLevel:
                        o.VendorLevel = (Int16)value;
                        break;

                    case Constants.LienWaiverFields.Job:
                        o.Job = (string)value;
                        break;

                    case Constants.LienWaiverFields.Commitment:
                        o.Commitment = (string)value;
                        break;

                    case Constants.LienWaiverFields.Invoice:
                        o.Invoice = (string)value;
                        break;

                    case Constants.LienWaiverFields.CreditCardRefReferenceNumber:
                        // The engine field CreditCardRefReferenceNumber fills the record property
                        // CreditCardRefNum, and GetField maps it back the same way.
                        o.CreditCardRefNum = (string)value;
                        break;

                    case Constants.LienWaiverFields.EFTRefNum:
                        o.EFTRefNum = (string)value;
                        break;

                    case Constants.LienWaiverFields.LienWaiverAmount:
                        o.LienWaiverAmount = (double)value;
                        break;

                    case Constants.LienWaiverFields.InvoiceAmount:
                        o.InvoiceAmount = (double)value;
                        break;

                    case Constants.LienWaiverFields.DateIssued:
                        // An empty engine date arrives as DBNull and becomes null on the record.
                        // Value itself must not be null, because GetType is called on it. Any
                        // other value must be a boxed DateTime, which unboxes to DateTime?.
                        if (value.GetType() == typeof(System.DBNull))
                        {
                            o.DateIssued = null;
                        }
                        else
                        {
                            o.DateIssued = (DateTime?) value;
                        }
                        break;

                    case Constants.LienWaiverFields.ThroughDate:
                        // Same DBNull-to-null rule as DateIssued.
                        if (value.GetType() == typeof(System.DBNull))
                        {
                            o.ThroughDate = null;
                        }
                        else
                        {
                            o.ThroughDate = (DateTime?)value;
                        }
                        break;

                    case Constants.LienWaiverFields.Received:
                        o.Received = (bool)value;
                        break;

                    case Constants.LienWaiverFields.Voided:
                        o.Voided = (bool)value;
                        break;

                    case Constants.LienWaiverFields.DateReceived:
                        // Same DBNull-to-null rule as DateIssued. Nothing here ties DateReceived
                        // to the Received flag, so the two are set independently.
                        if (value.GetType() == typeof(System.DBNull))
                        {
                            o.DateReceived = null;
                        }
                        else
                        {
                            o.DateReceived = (DateTime?)value;
                        }
                        break;

                    case Constants.LienWaiverFields.ReceivedBy:
                        o.ReceivedBy = (string)value;
                        break;

                    case Constants.LienWaiverFields.Override:
                        o.Override = (bool)value;
                        break;

                    case Constants.LienWaiverFields.PaymentId:
                        o.PaymentID = (double)value;
                        break;

                    case Constants.LienWaiverFields.PaymentType:
                        o.PaymentType = (Int16)value;
                        break;

                    case Constants.LienWaiverFields.BankAccount:
                        o.BankAccount = (string)value;
                        break;

                    case Constants.LienWaiverFields.Check:
                        // Check is unboxed as uint, so the engine value must be a boxed unsigned
                        // 32-bit integer.
                        o.Check = (uint)value;
                        break;

                    case Constants.LienWaiverFields.CreditCardId:
                        o.CreditCardID = (double)value;
                        break;

                    case Constants.LienWaiverFields.OriginalLWSource:
                        o.OriginalLWSource = (string)value;
                        break;

                    case Constants.LienWaiverFields.OperatorStamp:
                        o.OperatorStamp = (string)value;
                        break;

                    // The record keeps one DateTimeStamp, while the engine sends its date and its
                    // time as separate fields. Each case rebuilds the value from its own half plus
                    // the half already on the record, so the two can arrive in either order.
                    // Example: the stamp holds day A at 13:45:30 and this field brings day B,
                    // which gives day B at 13:45:30. A TimeStamp of 08:05:10 then gives day B at
                    // 08:05:10.
                    case Constants.LienWaiverFields.DateTimeStamp:
                        // the date part comes from this field, the time part is kept
                        DateTime d = (DateTime)value;
                        // The six-argument DateTime constructor sets milliseconds to zero and Kind
                        // to Unspecified, so the merged stamp keeps whole seconds only.
                        o.DateTimeStamp = new DateTime(d.Year, d.Month, d.Day, o.DateTimeStamp.Hour, 
                            o.DateTimeStamp.Minute, o.DateTimeStamp.Second);
                        break;

                    case Constants.LienWaiverFields.TimeStamp:
                        // the time part comes from this field, the date part is kept
                        DateTime t = (DateTime)value;
                        // Until both halves are applied, the record holds a mixed value built
                        // partly from whatever stamp it had before.
                        o.DateTimeStamp = new DateTime(o.DateTimeStamp.Year, o.DateTimeStamp.Month, o.DateTimeStamp.Day, 
                            t.Hour, t.Minute, t.Second);
                        break;

                }
            }
        }

        // GetField is used to convert an application typed value to a CRE 
        // Open Data Engine Marshal.Fields[] value (OperatorStamp).  The underlying type of the value 
        // being passed in is whatever CRE has set in the Data Dictionary (alpha in this case).  
        public object GetField(object dataObject, string fieldName)
        {
            // Returns the record value boxed as object. The result is null when the object is not
            // an ILienWaiverCompliance or the field name has no case.
            ILienWaiverCompliance o = dataObject as ILienWaiverCompliance;
            object result = null;
            if (o != null)
            {
                switch (fieldName)
                {
                    case Constants.LienWaiverFields.LienWaiverId:
                        result = o.LienWaiverId;
                        break;

                    case Constants.LienWaiverFields.PrimaryLienWaiverId:
                        result = o.PrimaryLienWaiverId;
                        break;

                    case Constants.LienWaiverFields.PrimaryVendor:
                        result = o.PrimaryVendor;
                        break;

                    case Constants.LienWaiverFields.SecondaryVendorId:
                        result = o.SecondaryVendorId;
                        break;

                    case Constants.LienWaiverFields.SecondaryVendorRelationship:
                        result = o.SecondaryVendorRelationship;
                        break;

                    case Constants.LienWaiverFields.LienWaiverType:
                        result = o.LienWaiverType;
                        break;

                    case Constants.LienWaiverFields.VendorLevel:
                        result = o.VendorLevel;
                        break;

                    case Constants.LienWaiverFields.Job:
                        result = o.Job;
                        break;

                    case Constants.LienWaiverFields.Commitment:
                        result = o.Commitment;
                        break;

                    case Constants.LienWaiverFields.Invoice:
                        result = o.Invoice;
                        break;

                    case Constants.LienWaiverFields.CreditCardRefReferenceNumber:
                        result = o.CreditCardRefNum;
                        break;

                    case Constants.LienWaiverFields.EFTRefNum:
                        result = o.EFTRefNum;
                        break;

                    case Constants.LienWaiverFields.LienWaiverAmount:
                        result = o.LienWaiverAmount;
                        break;

                    case Constants.LienWaiverFields.InvoiceAmount:
                        result = o.InvoiceAmount;
                        break;

                    case Constants.LienWaiverFields.DateIssued:
                        // A null DateIssued boxes to a null reference, not DBNull; the same holds
                        // for ThroughDate and DateReceived below.
                        result = o.DateIssued;
                        break;

                    case Constants.LienWaiverFields.ThroughDate:
                        result = o.ThroughDate;
                        break;

                    case Constants.LienWaiverFields.Received:
                        result = o.Received;
                        break;

                    case Constants.LienWaiverFields.Voided:
                        result = o.Voided;
                        break;

                    case Constants.LienWaiverFields.DateReceived:
                        result = o.DateReceived;
                        break;

                    case Constants.LienWaiverFields.ReceivedBy:
                        result = o.ReceivedBy;
                        break;

                    case Constants.LienWaiverFields.Override:
                        result = o.Override;
                        break;

                    case Constants.LienWaiverFields.PaymentId:
                        result = o.PaymentID;
                        break;

                    case Constants.LienWaiverFields.PaymentType:
                        result = o.PaymentType;
                        break;

                    case Constants.LienWaiverFields.BankAccount:
                        result = o.BankAccount;
                        break;

                    case Constants.LienWaiverFields.Check:
                        result = o.Check;
                        break;

                    case Constants.LienWaiverFields.CreditCardId:
                        result = o.CreditCardID;
                        break;

                    case Constants.LienWaiverFields.OriginalLWSource:
                        result = o.OriginalLWSource;
                        break;

                    case Constants.LienWaiverFields.OperatorStamp:
                        result = o.OperatorStamp;
                        break;

                    case Constants.LienWaiverFields.DateTimeStamp:
                        result = o.DateTimeStamp;
                        break;

                    // TimeStamp returns the same full DateTimeStamp as the case above, date and
                    // time together; no part is split off here.
                    case Constants.LienWaiverFields.TimeStamp:
                        result = o.DateTimeStamp;
                        break;
                }
            }
            return result;
        }
        #endregion
        #region IDataMapperNotesAndAttachments implementation

        /// <summary>
        /// Returns the record's Links list, or null when the object is not an
        /// ILienWaiverCompliance, so callers need to handle null.
        /// </summary>
        public ArrayList GetLinks(Object dataObject)
        {
            ILienWaiverCompliance lwAdapter = dataObject as ILienWaiverCompliance;
            ArrayList al = null;
            if (lwAdapter != null)
            {
                al = lwAdapter.Links;
            }
            return al;
        }

        /// <summary>
        /// Unlike GetLinks, a non-matching object yields string.Empty rather than null. A matching
        /// record's Notes is returned as the record holds it.
        /// </summary>
        public string GetNotes(Object dataObject)
        {
            ILienWaiverCompliance lwAdapter = dataObject as ILienWaiverCompliance;
            string notes = string.Empty;
            if (lwAdapter != null)
            {
                notes = lwAdapter.Notes;
            }
            return notes;
        }

        /// <summary>
        /// Assigns the given list, null included, to the record. Any other object is left untouched
        /// without error.
        /// </summary>
        public void SetLinks(Object dataObject, ArrayList value)
        {
            ILienWaiverCompliance lwAdapter = dataObject as ILienWaiverCompliance;
            if (lwAdapter != null)
            {
                lwAdapter.Links = value;
            }
        }

        /// <summary>
        /// Same pattern as SetLinks, applied to the notes text.
        /// </summary>
        public void SetNotes(Object dataObject, string value)
        {
            ILienWaiverCompliance lwAdapter = dataObject as ILienWaiverCompliance;
            if (lwAdapter != null)
            {
                lwAdapter.Notes = value;
            }
        }

        #endregion
    }
}
