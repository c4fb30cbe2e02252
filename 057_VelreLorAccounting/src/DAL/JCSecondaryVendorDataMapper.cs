/*
 * Copies the secondary-vendor columns between the data layer and an IJCSecondaryVendor object, one
 * named field at a time. GetFields lists the columns, and GetKeyFields turns a key number into its
 * ordered columns. SetField and GetField switch on those same names, so a column added to the list
 * also needs a case in both. Separate date and time columns are merged into a single DateTimeStamp
 * property, and notes and links go straight through to the object.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL
{
    public class JCSecondaryVendorDataMapper : IDataMapper, IDataMapperNotesAndAttachments
    {
        #region IDataMapper Members

        public void BeginLoadData(object dataObject)
        {
            // Only objects that implement INotifyLoadData are told a load is starting; the rest
            // are skipped.
            var loader = dataObject as INotifyLoadData;
            if (loader != null)
                loader.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            // Ends the bracket opened by BeginLoadData, with the same rule for other objects.
            var loader = dataObject as INotifyLoadData;
            if (loader != null)
                loader.EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            // A fresh list on every call; its order has no effect on the switches below.
            return new List<string> { "SVID", "SVPVID", "SVCOMM", "SVNAME", "SVRELNM", "SVABID", "SVCRTLW", "SVREQCR", "SVJCHKR", "SVAMNT", "SVAPVJ", "SVDESC", "SVDATE", "SVRELRC", "SVRRDT", "SVEMAIL", "SVPHONE", "SVMISC", "SVOSTMP", "SVDSTMP", "SVTSTMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keys = new List<string>();

            // Three keys are known: 0 is SVID alone, 39 is SVCOMM then SVID, and 47 is SVPVID then
            // SVID.
            switch (keyNum)
            {
                case 0: keys.Add("SVID"); break;
                case 39: keys.Add("SVCOMM"); keys.Add("SVID"); break;
                case 47: keys.Add("SVPVID"); keys.Add("SVID"); break;
                // An unknown key number throws NotImplementedException.
                default: throw new NotImplementedException();
            }
            return keys;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A wrong object type ends the call silently, as does an unknown column name.
            IJCSecondaryVendor buo = dataObject as IJCSecondaryVendor; if (buo == null) return;
            switch (fieldName)
            {                
                // Each cast unboxes, so the boxed type must match exactly: a boxed float for SVID
                // or SVAMNT throws InvalidCastException.
                case "SVID": buo.SecondaryVendorId = (double)value; break;
                case "SVPVID": buo.PrimaryVendor = (string)value; break;
                case "SVCOMM": buo.Commitment = (string)value; break;
                case "SVNAME": buo.SecondaryVendorName = (string)value; break;
                case "SVRELNM": buo.Relationship = (string)value; break;
                case "SVABID": buo.ABContactId = (string)value; break;
                case "SVCRTLW": buo.CreateLienWaivers = (bool)value; break;
                case "SVREQCR": buo.RequireCertifiedReports = (bool)value; break;
                case "SVJCHKR": buo.RequireJointCheck = (bool)value; break;
                case "SVAMNT": buo.Amount = (double)value; break;
                case "SVAPVJ": buo.AmountPaidviaJoint = (double)value; break;
                case "SVDESC": buo.Description = (string)value; break;                
                // DBNull turns into a null date; anything else must unbox as DateTime.
                case "SVDATE": buo.Date = (value.GetType() == typeof(System.DBNull) ? null : (DateTime?)value); break;
                case "SVRELRC": buo.ReleaseRecvd = (bool)value; break;
                case "SVRRDT": buo.ReleaseRecvdDate = (value.GetType() == typeof(System.DBNull) ? null : (DateTime?)value); break;
                case "SVEMAIL": buo.EmailAddress = (string)value; break;
                case "SVPHONE": buo.PhoneNumber = (string)value; break;                
                case "SVMISC": buo.Miscellaneous = (bool)value; break;
                case "SVOSTMP": buo.OperatorStamp = (string)value; break;
                case "SVDSTMP":
                    {
                        // Builds a new stamp from this column's year, month and day and the
                        // existing hour, minute and second, dropping milliseconds.
                        DateTime dtm = (DateTime)value;
                        buo.DateTimeStamp = new DateTime(dtm.Year, dtm.Month, dtm.Day, buo.DateTimeStamp.Hour, buo.DateTimeStamp.Minute, buo.DateTimeStamp.Second);
                        break;
                    }
                case "SVTSTMP":
                    {
                        // The mirror of SVDSTMP: it takes the time from this column and keeps the
                        // stamp's date, so loading both columns in either order yields the same
                        // stamp.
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
            // null is returned for an object of another type or an unmatched name.
            IJCSecondaryVendor buo = dataObject as IJCSecondaryVendor; if (buo == null) return val;
            switch (fieldName)
            {                
                case "SVID": val = buo.SecondaryVendorId; break;
                case "SVPVID": val = buo.PrimaryVendor; break;
                case "SVCOMM": val = buo.Commitment; break;
                case "SVNAME": val = buo.SecondaryVendorName; break;
                case "SVRELNM": val = buo.Relationship; break;
                case "SVABID": val = buo.ABContactId; break;
                case "SVCRTLW": val = buo.CreateLienWaivers; break;
                case "SVREQCR": val = buo.RequireCertifiedReports; break;
                case "SVJCHKR": val = buo.RequireJointCheck; break;
                case "SVAMNT": val = buo.Amount; break;
                case "SVAPVJ": val = buo.AmountPaidviaJoint; break;
                case "SVDESC": val = buo.Description; break;
                // A nullable date with no value boxes to null, so callers see null, not DBNull.
                case "SVDATE": val = buo.Date; break;
                case "SVRELRC": val = buo.ReleaseRecvd; break;
                case "SVRRDT": val = buo.ReleaseRecvdDate; break;
                case "SVEMAIL": val = buo.EmailAddress; break;
                case "SVPHONE": val = buo.PhoneNumber; break;                
                case "SVMISC": val = buo.Miscellaneous; break;
                case "SVOSTMP": val = buo.OperatorStamp; break;
                // SVDSTMP and SVTSTMP both hand back the full combined stamp; nothing is split out
                // here.
                case "SVDSTMP": val = buo.DateTimeStamp; break;
                case "SVTSTMP": val = buo.DateTimeStamp; break;                
                default: break;
            }

            return val;
        }

        #endregion

        #region IDataMapperNotesAndAttachments Members
    
        public ArrayList GetLinks(object dataObject)
        {
            IJCSecondaryVendor buo = dataObject as IJCSecondaryVendor;
            // Stays null when the object is not an IJCSecondaryVendor.
            ArrayList links = null;
            if (buo != null)
                links = buo.Links;

            return links;
        }

        public string GetNotes(object dataObject)
        {
            // Gives string.Empty for an object of another type.
            string notes = string.Empty;
            IJCSecondaryVendor buo = dataObject as IJCSecondaryVendor;
            if (buo != null)
                notes = buo.Notes;

            return notes;
        }

        public void SetLinks(object dataObject, ArrayList value)
        {
            // Links and notes are only set on an IJCSecondaryVendor; other objects are left
            // untouched.
            IJCSecondaryVendor buo = dataObject as IJCSecondaryVendor;
            if (buo != null)
                buo.Links = value;
        }

        public void SetNotes(object dataObject, string value)
        {
            IJCSecondaryVendor buo = dataObject as IJCSecondaryVendor;
            if (buo != null)
                buo.Notes = value;
        }

        #endregion
    }
}
