/*
 * Maps the thirteen columns of a person record onto an IABPerson object and back, so a caller can
 * fill or read the object one named column at a time. GetFields supplies the column names and
 * GetKeyFields the key. SetField and GetField translate each name to one property through matching
 * switches. BeginLoadData and EndLoadData forward to the object when it implements
 * INotifyLoadData. The PDSTMP and PTSTMP columns split one DateTimeStamp property into a date half
 * and a time half.
 */
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.Accounting.DAL
{
    public class ABPersonDataMapper : IDataMapper
    {

        /// <summary>
        /// Does nothing for objects that don't implement INotifyLoadData, so the call causes no
        /// error for objects without load notifications.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {

            if (dataObject is INotifyLoadData importDataObject)
            {
                importDataObject.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {

            if (dataObject is INotifyLoadData importDataObject)
            {
                importDataObject.EndLoadData();
            }
        }
        public IEnumerable<string> GetFields()
        {
            // Returns a new list on each call, holding the same names the SetField and GetField
            // switches handle; a name added here needs a case in both switches.
            return new List<string>()
        {
            "PCTID", "PNAME", "PSORTAS", "PBUSPH", "PBUSFAX", "PMOBPH", "PEMAIL", "PCCTID", "PINACTV", "PBUSEXT", "POSTMP", "PDSTMP", "PTSTMP"
        };
        }
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> retVal = new List<string>();
            // Only key 0, the PCTID column, is defined; any other key number throws
            // NotImplementedException.
            if (keyNum == 0)
            {
                retVal.Add("PCTID");
            }
            else
            {
                throw new NotImplementedException();
            }
            return retVal;
        }
        public void SetField(object dataObject, string fieldName, object value)
        {            
            // If the object is not an IABPerson, or the field name matches no case, the call
            // returns without changing anything.
            var importDataObject = dataObject as IABPerson;
            if (importDataObject != null)
            {
                switch (fieldName)
                {
                    case "PCTID":
                        // String columns accept null, but a value of another type throws
                        // InvalidCastException.
                        importDataObject.ContactID = (string)value;
                        break;

                    case "PNAME":
                        importDataObject.PersonName = (string)value;
                        break;

                    case "PSORTAS":
                        importDataObject.SortAs = (string)value;
                        break;

                    case "PBUSPH":
                        importDataObject.BusinessPhone = (string)value;
                        break;

                    case "PBUSFAX":
                        importDataObject.BusinessFax = (string)value;
                        break;

                    case "PMOBPH":
                        importDataObject.MobilePhone = (string)value;
                        break;

                    case "PEMAIL":
                        importDataObject.EmailAddress = (string)value;
                        break;

                    case "PCCTID":
                        importDataObject.CompanyContactID = (string)value;
                        break;

                    case "PINACTV":
                        // A null or non-bool value throws here, because the value is unboxed
                        // straight to bool.
                        importDataObject.Inactive = (bool)value;
                        break;

                    case "PBUSEXT":
                        importDataObject.BusinessExtension = (string)value;
                        break;

                    case "POSTMP":
                        importDataObject.OperatorStamp = (string)value;
                        break;

                    case "PDSTMP":
                        DateTime value_datetimestamp = ((DateTime)value);
                        // Builds a new DateTime from the value's year, month and day and the
                        // stored hour, minute and second. For example, a stored 09:45:00 plus a
                        // PDSTMP value on a later day gives that later day at 09:45:00. Sub-second
                        // parts and Kind are not kept.
                        importDataObject.DateTimeStamp = new DateTime(value_datetimestamp.Year, value_datetimestamp.Month, value_datetimestamp.Day, importDataObject.DateTimeStamp.Hour, importDataObject.DateTimeStamp.Minute, importDataObject.DateTimeStamp.Second);
                        break;
                    case "PTSTMP":
                        DateTime value_timestamp = ((DateTime)value);
                        // Keeps the stored date and takes hour, minute and second from the value,
                        // so setting PDSTMP and PTSTMP in either order gives the same combined
                        // stamp.
                        importDataObject.DateTimeStamp = new DateTime(importDataObject.DateTimeStamp.Year, importDataObject.DateTimeStamp.Month, importDataObject.DateTimeStamp.Day, value_timestamp.Hour, value_timestamp.Minute, value_timestamp.Second);
                        break;

                }
            }
        }
        public object GetField(object dataObject, string fieldName)
        {
            // Returns null for an object of another type or for an unknown column name.
            var importDataObject = dataObject as IABPerson;
            object retVal = null;
            if (importDataObject != null)
            {
                switch (fieldName)
                {
                    case "PCTID":
                        retVal = importDataObject.ContactID;
                        break;

                    case "PNAME":
                        retVal = importDataObject.PersonName;
                        break;

                    case "PSORTAS":
                        retVal = importDataObject.SortAs;
                        break;

                    case "PBUSPH":
                        retVal = importDataObject.BusinessPhone;
                        break;

                    case "PBUSFAX":
                        retVal = importDataObject.BusinessFax;
                        break;

                    case "PMOBPH":
                        retVal = importDataObject.MobilePhone;
                        break;

                    case "PEMAIL":
                        retVal = importDataObject.EmailAddress;
                        break;

                    case "PCCTID":
                        retVal = importDataObject.CompanyContactID;
                        break;

                    case "PINACTV":
                        // The bool is returned boxed, matching the cast that SetField expects for
                        // PINACTV.
                        retVal = importDataObject.Inactive;
                        break;

                    case "PBUSEXT":
                        retVal = importDataObject.BusinessExtension;
                        break;

                    case "POSTMP":
                        retVal = importDataObject.OperatorStamp;
                        break;

                    case "PDSTMP":
                        // PDSTMP and PTSTMP both return the full DateTimeStamp, with date and time
                        // together.
                        retVal = importDataObject.DateTimeStamp;
                        break;
                    case "PTSTMP":
                        retVal = importDataObject.DateTimeStamp;
                        break;

                }
            }
            return retVal;
        }
    }
}
