/*
 * Maps the twelve columns of a company record onto an IABCompany object and back, so a caller can
 * read and write the object by column name. GetFields lists the columns and GetKeyFields gives the
 * key. SetField and GetField switch on the column name to reach one property each. BeginLoadData
 * and EndLoadData bracket a load by forwarding to INotifyLoadData when the object implements it.
 * CDSTMP and CTSTMP share one DateTime property, and each writes only its own date or time half.
 */
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.Accounting.DAL
{
    public class ABCompanyDataMapper : IDataMapper
    {
        public void BeginLoadData(object dataObject)
        {

            // Objects that don't implement INotifyLoadData are skipped with no error.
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
            // A new list is built on each call, and these names are exactly the cases that
            // SetField and GetField handle.
            return new List<string>()
        {
            "CCTID", "CNAME", "CSORTAS", "CTYPE", "CPRICID", "CPRIPHN", "CPRIFAX", "CEMAIL", "CINACTV", "COSTMP", "CDSTMP", "CTSTMP"
        };
        }
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> retVal = new List<string>();
            // Only key 0 exists, made of the CCTID column alone; any other key number throws
            // NotImplementedException.
            if (keyNum == 0)
            {

                retVal.Add("CCTID");
            }
            else
            {
                throw new NotImplementedException();
            }
            return retVal;
        }
        public void SetField(object dataObject, string fieldName, object value)
        {
            // If the object is not an IABCompany (including null), or the field name matches no
            // case, the call does nothing.
            var importDataObject = dataObject as IABCompany;
            if (importDataObject != null)
            {
                switch (fieldName)
                {
                    case "CCTID":
                        // The values are cast directly, so a value of the wrong type throws
                        // InvalidCastException, while a null is stored as null for string columns.
                        importDataObject.ContactID = (string)value;
                        break;

                    case "CNAME":
                        importDataObject.CompanyName = (string)value;
                        break;

                    case "CSORTAS":
                        importDataObject.SortAs = (string)value;
                        break;

                    case "CTYPE":
                        importDataObject.Type = (string)value;
                        break;

                    case "CPRICID":
                        importDataObject.PrimaryContactID = (string)value;
                        break;

                    case "CPRIPHN":
                        importDataObject.PrimaryPhone = (string)value;
                        break;

                    case "CPRIFAX":
                        importDataObject.PrimaryFax = (string)value;
                        break;

                    case "CEMAIL":
                        importDataObject.EmailAddress = (string)value;
                        break;

                    case "CINACTV":
                        // A null value throws here, because null can't be unboxed to bool.
                        importDataObject.Inactive = (bool)value;
                        break;

                    case "COSTMP":
                        importDataObject.OperatorStamp = (string)value;
                        break;

                    case "CDSTMP":
                        DateTime value_datetimestamp = ((DateTime)value);
                        // Takes year, month and day from the value and keeps the stored hour,
                        // minute and second. For example, a stored 08:30:15 plus a midnight value
                        // on another day gives that other day at 08:30:15. Milliseconds are
                        // dropped and Kind becomes Unspecified.
                        importDataObject.DataTimeStamp = new DateTime(value_datetimestamp.Year, value_datetimestamp.Month, value_datetimestamp.Day, importDataObject.DataTimeStamp.Hour, importDataObject.DataTimeStamp.Minute, importDataObject.DataTimeStamp.Second);
                        break;
                    case "CTSTMP":
                        DateTime value_timestamp = ((DateTime)value);
                        // This is the mirror of CDSTMP: it keeps the stored date and takes only
                        // the time from the value, so the two columns combine to the same stamp in
                        // either order.
                        importDataObject.DataTimeStamp = new DateTime(importDataObject.DataTimeStamp.Year, importDataObject.DataTimeStamp.Month, importDataObject.DataTimeStamp.Day, value_timestamp.Hour, value_timestamp.Minute, value_timestamp.Second);
                        break;
                }
            }
        }
        public object GetField(object dataObject, string fieldName)
        {
            // Stays null for a non-IABCompany object or an unknown field name, which looks the
            // same to a caller as a property that is null.
            var importDataObject = dataObject as IABCompany;
            object retVal = null;
            if (importDataObject != null)
            {
                switch (fieldName)
                {
                    case "CCTID":
                        retVal = importDataObject.ContactID;
                        break;

                    case "CNAME":
                        retVal = importDataObject.CompanyName;
                        break;

                    case "CSORTAS":
                        retVal = importDataObject.SortAs;
                        break;

                    case "CTYPE":
                        retVal = importDataObject.Type;
                        break;

                    case "CPRICID":
                        retVal = importDataObject.PrimaryContactID;
                        break;

                    case "CPRIPHN":
                        retVal = importDataObject.PrimaryPhone;
                        break;

                    case "CPRIFAX":
                        retVal = importDataObject.PrimaryFax;
                        break;

                    case "CEMAIL":
                        retVal = importDataObject.EmailAddress;
                        break;

                    case "CINACTV":
                        retVal = importDataObject.Inactive;
                        break;

                    case "COSTMP":
                        retVal = importDataObject.OperatorStamp;
                        break;

                    case "CDSTMP":
                        // Both stamp columns return the whole combined DateTime, not only the half
                        // that SetField wrote for that column.
                        retVal = importDataObject.DataTimeStamp;
                        break;
                    case "CTSTMP":
                        retVal = importDataObject.DataTimeStamp;
                        break;
                }
            }
            return retVal;
        }
    }
}
