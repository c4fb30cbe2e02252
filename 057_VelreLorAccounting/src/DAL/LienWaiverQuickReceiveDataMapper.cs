/*
 * Maps quick-receive lien waiver records between the data engine's named fields and objects that
 * implement ILienWaiverQuickReceive, in both directions. It follows the compliance mapper's
 * pattern, but over 19 fields and two indexes, and it has no notes or links methods. GetFields
 * lists the mapped names and GetKeyFields gives the fields of each index. SetField copies one
 * engine value into the record, GetField reads one back, and BeginLoadData and EndLoadData pass
 * load notifications through to records that support them. The record's single DateTimeStamp is
 * filled from two engine fields, and an empty half is skipped here rather than cast.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// LienWaiverQuickReceive (aka. LWQR) Data Mapper, used by the I/O Router
    /// </summary>
    public class LienWaiverQuickReceiveDataMapper : IDataMapper
    {
        #region IDataMapper implementation

        /// <summary>
        /// Callback executed by IO Router before loading data. If the record has an implementation of INotifyLoadData,
        /// it gets the notification.
        /// </summary>
        /// <param name="dataObject"></param>
        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData get no call and raise no error.
            INotifyLoadData o = dataObject as INotifyLoadData;
            if (o != null)
            {
                o.BeginLoadData();
            }
        }

        /// <summary>
        /// Forwards the end-of-load notification under the same rule as BeginLoadData.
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
        /// Builds a new list of 19 names on each call. The engine field Vendor pairs with the
        /// record property PrimaryVendor, and DateTimeStamp and TimeStamp both land in one record
        /// property. Every name listed here has a matching case in SetField and GetField.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            List<string> l = new List<string>();
            // the fields built into CRE
            l.Add(Constants.LienWaiverQuickReceiveFields.QuickReceiveId);
            l.Add(Constants.LienWaiverQuickReceiveFields.Vendor);
            l.Add(Constants.LienWaiverQuickReceiveFields.SecondaryVendorId);
            l.Add(Constants.LienWaiverQuickReceiveFields.SecondaryVendorRelationship);
            l.Add(Constants.LienWaiverQuickReceiveFields.LienWaiverType);
            l.Add(Constants.LienWaiverQuickReceiveFields.VendorLevel);
            l.Add(Constants.LienWaiverQuickReceiveFields.Job);
            l.Add(Constants.LienWaiverQuickReceiveFields.Commitment);
            l.Add(Constants.LienWaiverQuickReceiveFields.Invoice);
            l.Add(Constants.LienWaiverQuickReceiveFields.LienWaiverAmount);
            l.Add(Constants.LienWaiverQuickReceiveFields.InvoiceAmount);
            l.Add(Constants.LienWaiverQuickReceiveFields.DateIssued);
            l.Add(Constants.LienWaiverQuickReceiveFields.ThroughDate);
            l.Add(Constants.LienWaiverQuickReceiveFields.Received);
            l.Add(Constants.LienWaiverQuickReceiveFields.DateReceived);
            l.Add(Constants.LienWaiverQuickReceiveFields.ReceivedBy);
            l.Add(Constants.LienWaiverQuickReceiveFields.OperatorStamp);
            l.Add(Constants.LienWaiverQuickReceiveFields.DateTimeStamp);
            l.Add(Constants.LienWaiverQuickReceiveFields.TimeStamp);
            return l;

        }

        /// <summary>
        /// Index 0 is the ID key. The vendor/invoice index ends with the ID, so its key stays unique
        /// even when a vendor and invoice pair repeats.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> l = new List<string>();
            // Duplicate case labels do not compile, so VendorInvoiceQRID is not 0. For example,
            // VendorInvoiceQRID yields Vendor, Invoice, QuickReceiveId in that order.
            switch (keyNum)
            {
                case 0:
                    l.Add(Constants.LienWaiverQuickReceiveFields.QuickReceiveId);
                    break;
                case (int)Constants.LienWaiverQuickReceiveIndex.VendorInvoiceQRID:
                    l.Add(Constants.LienWaiverQuickReceiveFields.Vendor);
                    l.Add(Constants.LienWaiverQuickReceiveFields.Invoice);
                    l.Add(Constants.LienWaiverQuickReceiveFields.QuickReceiveId);
                    break;
                // Throwing rather than returning an empty list keeps an unmapped index from
                // passing as a key with no fields.
                default:
                    // should never get here
                    throw new NotImplementedException();

            }
            return l;
        }

        // SetField is used to convert a value from a CRE Open Data Engine Marshal.Fields[] object to an
        // application typed object (LienWaiverQuickReceive.DateIssued).  The underlying type of the value
        // being passed in is whatever CRE has set in the Data Dictionary.
        public void SetField(object dataObject, string fieldName, object value)
        {
            // Non-matching objects and unknown field names are ignored without error. Each cast
            // unboxes, so value must be boxed as exactly the target type, or InvalidCastException
            // is thrown.
            ILienWaiverQuickReceive o = dataObject as ILienWaiverQuickReceive;
            if (o != null)
            {
                switch (fieldName)
                {
                    case Constants.LienWaiverQuickReceiveFields.QuickReceiveId:
                        // The engine's QuickReceiveId field fills the record property
                        // LWQuickReceiveId.
                        o.LWQuickReceiveId = (double)value;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.Vendor:
                        // The engine field Vendor fills PrimaryVendor, and GetField maps it back
                        // the same way.
                        o.PrimaryVendor = (string)value;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.SecondaryVendorId:
                        o.SecondaryVendorId = (double)value;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.SecondaryVendorRelationship:
                        o.SecondaryVendorRelationship = (string)value;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.LienWaiverType:
                        o.LienWaiverType = (Int16)value;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.VendorLevel:
                        o.VendorLevel = (Int16)value;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.Job:
                        o.Job = (string)value;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.Commitment:
                        o.Commitment = (string)value;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.Invoice:
                        o.Invoice = (string)value;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.LienWaiverAmount:
                        o.LienWaiverAmount = (double)value;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.InvoiceAmount:
                        o.InvoiceAmount = (double)value;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.DateIssued:
                        // DBNull becomes null. Value itself must not be null, because GetType is
                        // called on it, and anything else must be a boxed DateTime.
                        if (value.GetType() == typeof(System.DBNull))
                        { 
                            o.DateIssued = null;
                        }
                        else
                        { 
                            o.DateIssued = (DateTime?) value;
                        }
                        break;

                    case Constants.LienWaiverQuickReceiveFields.ThroughDate:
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

                    case Constants.LienWaiverQuickReceiveFields.Received:
                        o.Received = (bool)value;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.DateReceived:
                        // Same DBNull-to-null rule as DateIssued, set independently of the
                        // Received flag.
                        if (value.GetType() == typeof(System.DBNull))
                        { 
                            o.DateReceived = null;
                        }
                        else
                        { 
                            o.DateReceived = (DateTime?)value;
                        }
                        break;

                    case Constants.LienWaiverQuickReceiveFields.ReceivedBy:
                        o.ReceivedBy = (string)value;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.OperatorStamp:
                        o.OperatorStamp = (string)value;
                        break;

                    // The engine stores the stamp as two fields, and the record holds it as one
                    // DateTime. Each case replaces only its own half, so the two fields can be
                    // applied in either order; an empty half (DBNull) leaves that half as it is.
                    case Constants.LienWaiverQuickReceiveFields.DateTimeStamp:
                        // the date part comes from this field, the time part is kept
                        if (value.GetType() != typeof(System.DBNull))
                        {
                            // Example: the stamp holds day A at 13:45:30 and this field brings day
                            // B, which gives day B at 13:45:30. If TimeStamp then brings 08:05:10,
                            // the result is day B at 08:05:10.
                            DateTime d = (DateTime)value;
                            // The six-argument constructor produces whole seconds with Kind
                            // Unspecified, so any milliseconds or Kind on the earlier stamp are
                            // dropped.
                            o.DateTimeStamp = new DateTime(d.Year, d.Month, d.Day, o.DateTimeStamp.Hour,
                                o.DateTimeStamp.Minute, o.DateTimeStamp.Second);
                        }
                        break;

                    case Constants.LienWaiverQuickReceiveFields.TimeStamp:
                        // the time part comes from this field, the date part is kept
                        if (value.GetType() != typeof(System.DBNull))
                        {
                            // Applied alone, this case keeps the date the stamp held before, so
                            // the value mixes old and new parts until DateTimeStamp is also
                            // applied.
                            DateTime t = (DateTime)value;
                            o.DateTimeStamp = new DateTime(o.DateTimeStamp.Year, o.DateTimeStamp.Month, o.DateTimeStamp.Day,
                                t.Hour, t.Minute, t.Second);
                        }
                        break;

                }
            }
        }

        // GetField is used to convert an application typed value to a CRE 
        // Open Data Engine Marshal.Fields[] value (OperatorStamp).  The underlying type of the value 
        // being passed in is whatever CRE has set in the Data Dictionary (alpha in this case).  
        public object GetField(object dataObject, string fieldName)
        {
            // Returns the record value boxed as object, or null for a non-matching object or an
            // unknown field. A null date also boxes to a null reference, not DBNull.
            ILienWaiverQuickReceive o = dataObject as ILienWaiverQuickReceive;
            object result = null;
            if (o != null)
            {
                switch (fieldName)
                {
                    case Constants.LienWaiverQuickReceiveFields.QuickReceiveId:
                        result = o.LWQuickReceiveId;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.Vendor:
                        result = o.PrimaryVendor;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.SecondaryVendorId:
                        result = o.SecondaryVendorId;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.SecondaryVendorRelationship:
                        result = o.SecondaryVendorRelationship;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.LienWaiverType:
                        result = o.LienWaiverType;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.VendorLevel:
                        result = o.VendorLevel;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.Job:
                        result = o.Job;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.Commitment:
                        result = o.Commitment;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.Invoice:
                        result = o.Invoice;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.LienWaiverAmount:
                        result = o.LienWaiverAmount;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.InvoiceAmount:
                        result = o.InvoiceAmount;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.DateIssued:
                        result = o.DateIssued;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.ThroughDate:
                        result = o.ThroughDate;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.Received:
                        result = o.Received;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.DateReceived:
                        result = o.DateReceived;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.ReceivedBy:
                        result = o.ReceivedBy;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.OperatorStamp:
                        result = o.OperatorStamp;
                        break;

                    case Constants.LienWaiverQuickReceiveFields.DateTimeStamp:
                        result = o.DateTimeStamp;
                        break;

                    // TimeStamp returns the same full DateTimeStamp as the case above; no date or
                    // time part is split off here.
                    case Constants.LienWaiverQuickReceiveFields.TimeStamp:
                        result = o.DateTimeStamp;
                        break;
                }
            }
            return result;
        }
        #endregion
    }
}
