/*
 * Maps the certified-report columns to and from an ICertifiedReport object, one field at a time,
 * through the IDataMapper and notes-and-attachments interfaces. GetFields gives the column list,
 * GetKeyFields gives the ordered columns for each numbered key, and SetField and GetField switch
 * on the column name to copy a value in or out. BeginLoadData and EndLoadData bracket a load by
 * passing the call on to the object. The stored date column and time column both feed the one
 * DateTimeStamp property.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL
{
#pragma warning disable CS1591
    public class CertifiedReportDataMapper : IDataMapper, IDataMapperNotesAndAttachments
    {
        #region IDataMapper Members

        public void BeginLoadData(object dataObject)
        {
            var loader = dataObject as INotifyLoadData;
            if (loader != null)
                loader.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            var loader = dataObject as INotifyLoadData;
            if (loader != null)
                loader.EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call, so a caller can change it freely. Each name here
            // must also have a case in SetField and GetField, or that column is silently skipped.
            return new List<string> { "CRID", "CRPVEND", "CR2VID", "CR2VPNM", "CRJOB", "CRCOMM", "CRLEVEL", "CRRECD", "CRRECDT", "CRRECBY", "CROVRRD", "CRNOWRK", "CRCMPL", "CRFNL", "CRWKND", "CROSTMP", "CRDSTMP", "CRTSTMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keys = new List<string>();

            // Each key number maps to its columns in order, e.g. key 35 gives CRJOB, CRPVEND,
            // CRFNL, CRID.
            switch (keyNum)
            {
                case 0: keys.Add("CRID"); break;
                case 35: keys.Add("CRJOB"); keys.Add("CRPVEND"); keys.Add("CRFNL"); keys.Add("CRID"); break;
                case 36: keys.Add("CRJOB"); keys.Add("CRPVEND"); keys.Add("CRCMPL"); keys.Add("CRID"); break;
                case 51: keys.Add("CRJOB"); keys.Add("CRCMPL"); keys.Add("CRPVEND"); keys.Add("CRID"); break;
                // Key 40 is the only key here that does not end with CRID.
                case 40: keys.Add("CRJOB"); keys.Add("CRCOMM"); keys.Add("CRPVEND"); keys.Add("CR2VID"); keys.Add("CRFNL"); break;
                case 49: keys.Add("CR2VID"); keys.Add("CRID"); break;
                case 52: keys.Add("CRPVEND"); keys.Add("CRID"); break;
                case 54: keys.Add("CRCOMM"); keys.Add("CRID"); break;
                // Any key number without a case, such as 1, throws rather than returning an empty
                // list.
                default: throw new NotImplementedException();
            }
            return keys;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // An object that is not an ICertifiedReport is ignored without error, as is any
            // unlisted field name.
            ICertifiedReport buo = dataObject as ICertifiedReport; if (buo == null) return;
            switch (fieldName)
            {
                // Direct unboxing needs the exact boxed type, so a boxed int for CRID throws
                // InvalidCastException instead of converting to double.
                case "CRID": buo.CertifiedReportId = (double)value; break; 
                case "CRPVEND": buo.PrimaryVendor = (string)value; break; 
                case "CR2VID": buo.SecondaryVendorId = (double)value; break; 
                case "CR2VPNM": buo.SecondaryVendorRelationship = (string)value; break; 
                case "CRJOB": buo.Job = (string)value; break; 
                case "CRCOMM": buo.Commitment = (string)value; break; 
                case "CRLEVEL": buo.VendorLevel = (short)value; break; 
                case "CRRECD": buo.Received = (bool)value; break; 
                // A DBNull value becomes a null date; any other value must be a boxed DateTime.
                case "CRRECDT": buo.DateReceived = (value.GetType() == typeof(System.DBNull) ? null : (DateTime?)value); break; 
                case "CRRECBY": buo.ReceivedBy = (string)value; break; 
                case "CROVRRD": buo.Override = (bool)value; break; 
                case "CRNOWRK": buo.NoWork = (bool)value; break; 
                case "CRCMPL": buo.Compliant = (bool)value; break; 
                case "CRFNL": buo.Final = (bool)value; break; 
                case "CRWKND": buo.WeekEndingDate = (value.GetType() == typeof(System.DBNull) ? null : (DateTime?)value); break; 
                case "CROSTMP": buo.OperatorStamp = (string)value; break;
                case "CRDSTMP":
                    {
                        // Only the year, month and day come from the date column; the time already
                        // in DateTimeStamp is kept. Because CRTSTMP keeps the date in the same
                        // way, the two columns give the same result in either order. Milliseconds
                        // are reset to zero.
                        DateTime dtm = (DateTime)value;
                        buo.DateTimeStamp = new DateTime(dtm.Year, dtm.Month, dtm.Day, buo.DateTimeStamp.Hour, buo.DateTimeStamp.Minute, buo.DateTimeStamp.Second);
                        break;
                    }
                case "CRTSTMP":
                    {
                        // Only the hour, minute and second come from the time column, e.g.
                        // 14:30:05 replaces the time part and leaves the date part unchanged.
                        DateTime dtmt = (DateTime)value;
                        buo.DateTimeStamp = new DateTime(buo.DateTimeStamp.Year, buo.DateTimeStamp.Month, buo.DateTimeStamp.Day, dtmt.Hour, dtmt.Minute, dtmt.Second);
                        break;
                    }
                default: break;
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            object val = null;
            // A mismatched object or an unknown field name yields null.
            ICertifiedReport buo = dataObject as ICertifiedReport; if (buo == null) return val;
            switch (fieldName)
            {
                case "CRID": val = buo.CertifiedReportId; break;
                case "CRPVEND": val = buo.PrimaryVendor; break;
                case "CR2VID": val = buo.SecondaryVendorId; break;
                case "CR2VPNM": val = buo.SecondaryVendorRelationship; break;
                case "CRJOB": val = buo.Job; break;
                case "CRCOMM": val = buo.Commitment; break;
                case "CRLEVEL": val = buo.VendorLevel; break;
                case "CRRECD": val = buo.Received; break;
                // An empty nullable date boxes to null, not DBNull.
                case "CRRECDT": val = buo.DateReceived; break;
                case "CRRECBY": val = buo.ReceivedBy; break;
                case "CROVRRD": val = buo.Override; break;
                case "CRNOWRK": val = buo.NoWork; break;
                case "CRCMPL": val = buo.Compliant; break;
                case "CRFNL": val = buo.Final; break;
                case "CRWKND": val = buo.WeekEndingDate; break;
                case "CROSTMP": val = buo.OperatorStamp; break;
                // Both stamp columns return the whole DateTimeStamp value, date and time together.
                case "CRDSTMP": val = buo.DateTimeStamp; break;
                case "CRTSTMP": val = buo.DateTimeStamp; break;
                default: break;
            }

            return val;
        }

        #endregion

        #region IDataMapperNotesAndAttachments Members

        public ArrayList GetLinks(object dataObject)
        {
            ICertifiedReport buo = dataObject as ICertifiedReport;
            // An object of another type gives null links.
            ArrayList links = null;
            if (buo != null)
                links = buo.Links;

            return links;
        }

        public string GetNotes(object dataObject)
        {
            // An object of another type gives an empty string instead of null.
            string notes = string.Empty;
            ICertifiedReport buo = dataObject as ICertifiedReport;
            if (buo != null)
                notes = buo.Notes;

            return notes;
        }

        public void SetLinks(object dataObject, ArrayList value)
        {
            ICertifiedReport buo = dataObject as ICertifiedReport;
            if (buo != null)
                buo.Links = value;
        }

        public void SetNotes(object dataObject, string value)
        {
            ICertifiedReport buo = dataObject as ICertifiedReport;
            if (buo != null)
                buo.Notes = value;
        }

        #endregion
    }
#pragma warning restore CS1591
}
