/*
 * Moves values between named record fields and the properties of an IJobMisc object, and exposes
 * that object's notes and attached links through separate accessors. Loading is bracketed by
 * BeginLoadData and EndLoadData, with SetField applied to each field in between, and GetField
 * reads values back out. GetKeyFields offers three key layouts built from MCID, MCJOB and MCVEND.
 * MCDSTMP and MCTSTMP each write one half of a single DateTimeStamp. Objects that are not IJobMisc
 * are ignored by every setter and give null or empty results from every getter.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;
using System.Collections;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Class JobMiscDataMapper
    /// </summary>
    public class JobMiscDataMapper : IDataMapper, IDataMapperNotesAndAttachments
    {
        #region IDataMapper Members
        ///<summary>Code that is executed before load operations are performed.</summary>
        ///<param name="dataObject">the object being populated.</param>
        public void BeginLoadData(object dataObject)
        {
            // Only objects implementing INotifyLoadData receive the begin notification; others
            // pass through with no effect.
            INotifyLoadData obj = dataObject as INotifyLoadData;
            if (obj != null)
                obj.BeginLoadData();
        }

        ///<summary>Code that is executed after load operations are performed.</summary>
        ///<param name="dataObject">the object being populated.</param>
        public void EndLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData are skipped without error.
            INotifyLoadData obj = dataObject as INotifyLoadData;
            if (obj != null)
                obj.EndLoadData();
        }

        ///<summary>Map collection of fields recognized by this mapper.</summary>
        ///<returns>List of fields</returns>
        public IEnumerable<string> GetFields()
        {
            // Returns a new list on each call, holding the same seventeen codes that SetField and
            // GetField switch on. Notes and links are not among them and travel only through the
            // IDataMapperNotesAndAttachments methods.
            return new List<string> {
                "MCID",
                "MCJOB",
                "MCVEND",
                "MCREQD",
                "MCREQFC",
                "MCRECD",
                "MCRECBY",
                "MCOVRD",
                "MCCERTN",
                "MCTYPE",
                "MCEFFD",
                "MCRECDT",
                "MCEXPD",
                "MCDESC",
                "MCOSTMP",
                "MCDSTMP",
                "MCTSTMP"//LAST
            };
        }

        ///<summary>Map collection of key fields for specified key number recognized by this mapper.</summary>
        ///<param name="keyNum">the key number.</param>
        ///<returns>List of key fields</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // Fields are added in key order, and MCID closes every layout, so each key ends on the
            // same field.
            List<string> keyList = new List<string>();
            switch (keyNum)
            {
                case 0: //MCID
                    keyList.Add("MCID");
                    break;
                case 34: //MCJOB, MCVEND, MCID
                    keyList.Add("MCJOB");
                    keyList.Add("MCVEND");
					keyList.Add("MCID");
                    break;
                // Key 53 is key 34 without its leading MCJOB field.
                case 53: //MCVEND, MCID
                    keyList.Add("MCVEND");
					keyList.Add("MCID");
                    break;
                default:
                    // Any number other than 0, 34 or 53 throws NotImplementedException rather than
                    // returning an empty list.
                    throw new NotImplementedException();
            }

            return keyList;
        }

        ///<summary>Load field from db into memberVar of specified data object.</summary>
        ///<param name="dataObject">the object being populated.</param>
        ///<param name="fieldName">the name of the record field.</param>
        ///<param name="value">the value to load.</param>
        ///<returns>Void</returns>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // A dataObject that is not IJobMisc makes this call a no-op.
            IJobMisc del = dataObject as IJobMisc;
            if (del != null)
            {
                // Every cast below requires the value to already have the exact type shown. Only
                // the three date fields accept DBNull; a string field such as MCRECBY or MCDESC
                // would reject DBNull with InvalidCastException. Unlisted names fall to the
                // default branch and are ignored.
                switch (fieldName)
                {
                    case "MCID":
                        // The identifier is unboxed as a double, so an integer-typed value would
                        // throw here.
                        del.JobMiscComplianceId = (double)value;
                        break;
                    case "MCJOB":
                        del.Job = (string)value;
                        break;
                    case "MCVEND":
                        del.Vendor = (string)value;
                        break;
                    case "MCREQD":
                        del.Required = (bool)value;
                        break;
                    case "MCREQFC":
                        del.RequiredForFinalCompliance = (bool)value;
                        break;
                    case "MCRECD":
                        del.Received = (bool)value;
                        break;
                    case "MCRECBY":
                        del.ReceivedBy = (string)value;
                        break;
                    case "MCOVRD":
                        del.Override = (bool)value;
                        break;
                    case "MCCERTN":
                        del.CertificateNumber = (string)value;
                        break;
                    case "MCTYPE":
                        del.ComplianceType = (string)value;
                        break;
                    case "MCEFFD":
                        // The effective, received and expiry dates follow the same pattern: DBNull
                        // becomes a null property, and anything else must be a boxed DateTime.
                        if (value.GetType() == typeof(System.DBNull))
                            del.EffectiveDate = null;
                        else
                            del.EffectiveDate = (DateTime?)value;
                        break;
                    case "MCRECDT":
                        if (value.GetType() == typeof(System.DBNull))
                            del.DateReceived = null;
                        else
                            del.DateReceived = (DateTime?)value;
                        break;
                    case "MCEXPD":
                        if (value.GetType() == typeof(System.DBNull))
                            del.DateExpired = null;
                        else
                            del.DateExpired = (DateTime?)value;
                        break;
                    case "MCDESC":
                        del.Description = (string)value;
                        break;
                    case "MCOSTMP":
                        del.OperatorStamp = (string)value;
                        break;
                    case "MCDSTMP":
                        // MCDSTMP replaces only year, month and day, keeping the current hour,
                        // minute and second of DateTimeStamp.
                        DateTime date = (DateTime)value;
                        // The rebuilt value loses any milliseconds. With a stored time of
                        // 08:15:00, an incoming MCDSTMP value changes the date and leaves 08:15:00
                        // in place.
                        del.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, del.DateTimeStamp.Hour, del.DateTimeStamp.Minute, del.DateTimeStamp.Second);
                        break;
                    case "MCTSTMP":
                        DateTime time = (DateTime)value;
                        // MCTSTMP replaces only the time of day and keeps the stored date, so the
                        // two stamp codes give the same combined result in either order.
                        del.DateTimeStamp = new DateTime(del.DateTimeStamp.Year, del.DateTimeStamp.Month, del.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                        break;
                    default:
                        break;
                }
            }
        }

        ///<summary>Get value of field from memberVar of specified data object field name</summary>
        ///<param name="dataObject">the object being serialized.</param>
        ///<param name="fieldName">the name of the record field.</param>
        ///<returns>the field value</returns>
        public Object GetField(object dataObject, string fieldName)
        {
            // result stays null for a non-IJobMisc object or an unknown field name.
            IJobMisc del = dataObject as IJobMisc;
            Object result = null;

            if (del != null)
            {
                switch (fieldName)
                {
                    case "MCID":
                        result = del.JobMiscComplianceId;
                        break;
                    case "MCJOB":
                        result = del.Job;
                        break;
                    case "MCVEND":
                        result = del.Vendor;
                        break;
                    case "MCREQD":
                        result = del.Required;
                        break;
                    case "MCREQFC":
                        result = del.RequiredForFinalCompliance;
                        break;
                    case "MCRECD":
                        result = del.Received;
                        break;
                    case "MCRECBY":
                        result = del.ReceivedBy;
                        break;
                    case "MCOVRD":
                        result = del.Override;
                        break;
                    case "MCCERTN":
                        result = del.CertificateNumber;
                        break;
                    case "MCTYPE":
                        result = del.ComplianceType;
                        break;
                    case "MCEFFD":
                        // An empty nullable date boxes to a null reference, not DBNull.
                        result = del.EffectiveDate;
                        break;
                    case "MCRECDT":
                        result = del.DateReceived;
                        break;
                    case "MCEXPD":
                        result = del.DateExpired;
                        break;
                    case "MCDESC":
                        result = del.Description;
                        break;
                    case "MCOSTMP":
                        result = del.OperatorStamp;
                        break;
                    case "MCDSTMP":
                    case "MCTSTMP":
                        // Both stamp codes return the whole combined DateTimeStamp; no date or
                        // time part is separated here.
                        result = del.DateTimeStamp;
                        break;
                    default:
                        break;
                }
            }

            return result;
        }

        #endregion

        #region IDataMapperNotesAndAttachments Members
        /// <summary>
        /// Get accessor for notes
        /// </summary>
        public string GetNotes(Object dataObject)
        {
            IJobMisc obj = dataObject as IJobMisc;
            // Starts from string.Empty, so a non-IJobMisc object gives an empty result rather than
            // null.
            string result = string.Empty;
            if (obj != null)
                result = obj.Notes;

            return result;
        }

        /// <summary>
        /// Set accessor for notes
        /// </summary>
        public void SetNotes(Object dataObject, string value)
        {
            IJobMisc obj = dataObject as IJobMisc;
            // Objects that are not IJobMisc ignore the assignment.
            if (obj != null)
                obj.Notes = value;
        }

        /// <summary>
        /// Get accessor for attached files
        /// </summary>
        public ArrayList GetLinks(Object dataObject)
        {
            IJobMisc obj = dataObject as IJobMisc;
            // Unlike GetNotes, the fallback here is null, so a non-IJobMisc object gives null
            // links.
            ArrayList result = null;
            if (obj != null)
                result = obj.Links;

            return result;
        }


        /// <summary>
        /// Set accessor for attached files
        /// </summary>
        public void SetLinks(Object dataObject, ArrayList value)
        {
            IJobMisc obj = dataObject as IJobMisc;
            // Non-IJobMisc objects ignore the assignment; otherwise the given ArrayList is handed
            // to the Links property as it is.
            if (obj != null)
                obj.Links = value;
        }


        #endregion
    }
}
