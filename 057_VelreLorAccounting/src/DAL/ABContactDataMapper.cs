/*
 * Maps the seven columns of a contact record onto an IABContact object and back by column name,
 * using the same switch-per-column pattern as the company and person mappers. Unlike them, it
 * offers a second key and stores the type as a short. CTDSTMP and CTTSTMP each write one half of
 * the single DateTimeStamp property.
 */
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.Accounting.DAL
{
    public class ABContactDataMapper : IDataMapper
    {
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
            return new List<string>()
        {
            "CTID", "CTNAME", "CTTYPE", "CTINACT", "CTOSTMP", "CTDSTMP", "CTTSTMP"
        };
        }
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> retVal = new List<string>();
            // Key 0 is the CTID column alone. Key 1 lists CTINACT first and then CTNAME. Any other
            // key number throws NotImplementedException.
            switch (keyNum)
            {
                case (0):
                    retVal.Add("CTID");
                    break;
                case (1):
                    retVal.Add("CTINACT");
                    retVal.Add("CTNAME");
                    break;
                default:
                    throw new NotImplementedException();
            }
            
            return retVal;
        }
        public void SetField(object dataObject, string fieldName, object value)
        {
            // Objects that are not an IABContact, and unknown field names, are ignored without
            // error.
            var importDataObject = dataObject as IABContact;
            if (importDataObject != null)
            {
                switch (fieldName)
                {
                    case "CTID":
                        importDataObject.ContactID = (string)value;
                        break;

                    case "CTNAME":
                        importDataObject.ContactName = (string)value;
                        break;

                    case "CTTYPE":
                        // Unboxing needs exactly a boxed short, so a boxed int or other numeric
                        // type throws InvalidCastException even when the number would fit.
                        importDataObject.Type = (short)value;
                        break;

                    case "CTINACT":
                        importDataObject.Inactive = (bool)value;
                        break;

                    case "CTOSTMP":
                        importDataObject.OperatorStamp = (string)value;
                        break;

                    case "CTDSTMP":
                        DateTime value_datetimestamp = ((DateTime)value);
                        // Replaces only the date part, taking hour, minute and second from the
                        // existing stamp and dropping milliseconds. For example, a stored 14:05:09
                        // plus a value at midnight on a new day gives the new day at 14:05:09.
                        importDataObject.DateTimeStamp = new DateTime(value_datetimestamp.Year, value_datetimestamp.Month, value_datetimestamp.Day, importDataObject.DateTimeStamp.Hour, importDataObject.DateTimeStamp.Minute, importDataObject.DateTimeStamp.Second);
                        break;
                    case "CTTSTMP":
                        DateTime value_timestamp = ((DateTime)value);
                        // Replaces only hour, minute and second, keeping the stored year, month
                        // and day.
                        importDataObject.DateTimeStamp = new DateTime(importDataObject.DateTimeStamp.Year, importDataObject.DateTimeStamp.Month, importDataObject.DateTimeStamp.Day, value_timestamp.Hour, value_timestamp.Minute, value_timestamp.Second);
                        break;
                }
            }
        }
        public object GetField(object dataObject, string fieldName)
        {
            var importDataObject = dataObject as IABContact;
            // Stays null when the object is not an IABContact or the field name is unknown.
            object retVal = null;
            if (importDataObject != null)
            {
                switch (fieldName)
                {
                    case "CTID":
                        retVal = importDataObject.ContactID;
                        break;

                    case "CTNAME":
                        retVal = importDataObject.ContactName;
                        break;

                    case "CTTYPE":
                        // Returned boxed as a short, the same type SetField requires for this
                        // column, so a value read here can be written back unchanged.
                        retVal = importDataObject.Type;
                        break;

                    case "CTINACT":
                        retVal = importDataObject.Inactive;
                        break;

                    case "CTOSTMP":
                        retVal = importDataObject.OperatorStamp;
                        break;

                    case "CTDSTMP":
                        // CTDSTMP and CTTSTMP both return the full stamp, with date and time
                        // together.
                        retVal = importDataObject.DateTimeStamp;
                        break;
                    case "CTTSTMP":
                        retVal = importDataObject.DateTimeStamp;
                        break;
                }
            }
            return retVal;
        }
    }
}
