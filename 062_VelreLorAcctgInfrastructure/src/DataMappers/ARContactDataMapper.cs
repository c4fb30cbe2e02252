using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{

    /// <summary>
    /// A data dictionary-based implementation of IDataMapper that can handle AR Contact
    /// </summary>
    public class ARContactDataMapper : IDataMapper
    {
        /// <summary>
        /// Passes the start of a bulk load on to the entity so it can hold back per-field work
        /// until EndLoadData; objects that do not implement INotifyLoadData are silently ignored,
        /// so a null dataObject is also a no-op.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;

            if (notify != null)
                notify.BeginLoadData();
        }

        /// <summary>
        /// Must pair with BeginLoadData on the same object; it is likewise a no-op for null or for
        /// objects without INotifyLoadData.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;

            if (notify != null)
                notify.EndLoadData();
        }

        /// <summary>
        /// Gets the list of field names exposed by the data object.
        /// </summary>
        /// <returns>Returns a string enumerable of field names.</returns>
        /// <remarks>
        /// The implementer may choose to not implement this method. However doing so will
        /// limit the ability of the object to be used in generic Information Zone lists that
        /// build field names dynamically.
        /// </remarks>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on every call, so callers may change the result without
            // affecting the mapper. Every code added here needs a matching case in both SetField
            // and GetField, or writes to it are dropped and reads of it return null.
            List<string> fieldList = new List<string>();

            fieldList.Add("COCONT");  //Contact code
            fieldList.Add("CONAME");  //Contact name
            fieldList.Add("COTYPEA"); //Contact type
            fieldList.Add("COCUST");  //Customer Number
            fieldList.Add("COTITLE"); //Contact's title
            fieldList.Add("CODEPT");  //Contact's department
            fieldList.Add("COCOMP");  //Name of company
            fieldList.Add("COADD1");  //Street Address 1
            fieldList.Add("COADD2");  //Street Address 2
            fieldList.Add("COADD3");  //Street Address 3
            fieldList.Add("COADD4");  //Street Address 4
            fieldList.Add("COCITY");  //City
            fieldList.Add("COSTATE"); //State
            fieldList.Add("COZIP");   //ZIP/postal code
            fieldList.Add("COPHONE"); //Telephone no.
            fieldList.Add("COFAX");   //Fax No.
            fieldList.Add("COCPHN");  //Cellular Phone No.
            fieldList.Add("COPAGER"); //Pager No.
            fieldList.Add("COABN");   //Australian Business No.
            fieldList.Add("COEMAIL"); //Internet Mail Address
            fieldList.Add("COPERID"); //AB Person ID for contact
            fieldList.Add("COCMPID"); //AB Company ID for contact
            // The operator, date and time stamps come last; CODSTMP and COTSTMP both map onto the
            // single DateTimeStamp property.
            fieldList.Add("COOSTMP"); //Operator stamp
            fieldList.Add("CODSTMP"); //Date stamp
            fieldList.Add("COTSTMP"); //Time stamp

            return fieldList;
        }

        /// <summary>
        /// Gets the list key field names for the specified index on the data object.
        /// </summary>
        /// <param name="keyNum">The index number of the desired key.</param>
        /// <returns>Returns a string enumerable of field names.</returns>
        /// <remarks>The returned fields are in descending order of importance, e.g.,
        /// for a key based on custno and invno, the returned list would contain
        /// [custno, invno]</remarks>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // Only key 0 is defined for contacts, and the contact code alone forms that key.
            List<string> keyFields = new List<string>();

            switch (keyNum)
            {
                case 0:
                    keyFields.Add("COCONT");
                    break;

                // Any other key number throws, so callers must not probe key numbers beyond 0 for
                // this record.
                default:
                    throw new NotImplementedException();
            }

            return keyFields;
        }

        /// <summary>
        /// Change the value of the specified field on a data object.
        /// </summary>
        /// <param name="dataObject">The data object on which to set the field.</param>
        /// <param name="fieldName">The field to change.</param>
        /// <param name="value">The new value of the field.</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // An object that is not an ARContact, including null, is ignored without error, as is
            // an unknown field code.
            ARContact ARContactEntity = dataObject as ARContact;

            if (ARContactEntity != null)
            {
                // Every string case uses a direct cast: a null value stores null, but a DBNull or
                // any non-string value throws InvalidCastException. Unlike the customer address
                // mapper, no DBNull check is made here.
                switch (fieldName)
                {
                    case "COCONT":
                        ARContactEntity.Contact = (string)value;
                        break;
                    case "CONAME":
                        ARContactEntity.ContactName = (string)value;
                        break;
                    case "COTYPEA":
                        ARContactEntity.ContactType = (string)value;
                        break;
                    case "COCUST":
                        ARContactEntity.Customer = (string)value;
                        break;
                    case "COTITLE":
                        ARContactEntity.Title = (string)value;
                        break;
                    case "CODEPT":
                        ARContactEntity.Department = (string)value;
                        break;
                    case "COCOMP":
                        ARContactEntity.Company = (string)value;
                        break;
                    case "COADD1":
                        ARContactEntity.Address1 = (string)value;
                        break;
                    case "COADD2":
                        ARContactEntity.Address2 = (string)value;
                        break;
                    case "COADD3":
                        ARContactEntity.Address3 = (string)value;
                        break;
                    case "COADD4":
                        ARContactEntity.Address4 = (string)value;
                        break;
                    case "COCITY":
                        ARContactEntity.City = (string)value;
                        break;
                    case "COSTATE":
                        ARContactEntity.State = (string)value;
                        break;
                    case "COZIP":
                        ARContactEntity.ZIPCode = (string)value;
                        break;
                    case "COPHONE":
                        ARContactEntity.Telephone = (string)value;
                        break;
                    case "COFAX":
                        ARContactEntity.Fax = (string)value;
                        break;
                    case "COCPHN":
                        ARContactEntity.Cellular = (string)value;
                        break;
                    case "COPAGER":
                        ARContactEntity.Pager = (string)value;
                        break;
                    case "COABN":
                        ARContactEntity.ABN = (string)value;
                        break;
                    case "COEMAIL":
                        ARContactEntity.EmailAddress = (string)value;
                        break;
                    case "COPERID":
                        ARContactEntity.ABPersonID = (string)value;
                        break;
                    case "COCMPID":
                        ARContactEntity.ABCompanyID = (string)value;
                        break;
                    case "COOSTMP":
                        ARContactEntity.OperatorStamp = (string)value;
                        break;
                    // Only the date part of the incoming value is kept, and the time already on
                    // DateTimeStamp is preserved, so CODSTMP and COTSTMP can arrive in either
                    // order. For example, a stamp of 10:15:30 on 1 Jan given a date value of 5 Mar
                    // becomes 10:15:30 on 5 Mar. Milliseconds are dropped, and a null or DBNull
                    // value throws on the unbox.
                    case "CODSTMP":
                        DateTime dateStamp = (DateTime)value;
                        ARContactEntity.DateTimeStamp = new DateTime(dateStamp.Year, dateStamp.Month, dateStamp.Day,
                                                  ARContactEntity.DateTimeStamp.Hour, ARContactEntity.DateTimeStamp.Minute, ARContactEntity.DateTimeStamp.Second);
                        break;
                    // Only hours, minutes and seconds are taken from the incoming value, and the
                    // existing date is kept. For example, a stamp of 00:00:00 on 5 Mar given a
                    // time of 14:02:09 becomes 14:02:09 on 5 Mar.
                    case "COTSTMP":
                        DateTime timeStamp = (DateTime)value;
                        ARContactEntity.DateTimeStamp = new DateTime(ARContactEntity.DateTimeStamp.Year, ARContactEntity.DateTimeStamp.Month, ARContactEntity.DateTimeStamp.Day,
                                                  timeStamp.Hour, timeStamp.Minute, timeStamp.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Retrieve the value of the specified field from a data object.
        /// </summary>
        /// <param name="dataObject">The data object from which to retrieve the field.</param>
        /// <param name="fieldName">The field to retrieve.</param>
        /// <returns>Returns an object containing the value of the field.</returns>
        public object GetField(object dataObject, string fieldName)
        {
            // A non-ARContact object, a null object or an unknown field code all yield null rather
            // than an error.
            ARContact ARContactEntity = dataObject as ARContact;

            object value = null;

            if (ARContactEntity != null)
            {
                switch (fieldName)
                {
                    case "COCONT":
                        value = ARContactEntity.Contact;
                        break;
                    case "CONAME":
                        value = ARContactEntity.ContactName;
                        break;
                    case "COTYPEA":
                        value = ARContactEntity.ContactType;
                        break;
                    case "COCUST":
                        value = ARContactEntity.Customer;
                        break;
                    case "COTITLE":
                        value = ARContactEntity.Title;
                        break;
                    case "CODEPT":
                        value = ARContactEntity.Department;
                        break;
                    case "COCOMP":
                        value = ARContactEntity.Company;
                        break;
                    case "COADD1":
                        value = ARContactEntity.Address1;
                        break;
                    case "COADD2":
                        value = ARContactEntity.Address2;
                        break;
                    case "COADD3":
                        value = ARContactEntity.Address3;
                        break;
                    case "COADD4":
                        value = ARContactEntity.Address4;
                        break;
                    case "COCITY":
                        value = ARContactEntity.City;
                        break;
                    case "COSTATE":
                        value = ARContactEntity.State;
                        break;
                    case "COZIP":
                        value = ARContactEntity.ZIPCode;
                        break;
                    case "COPHONE":
                        value = ARContactEntity.Telephone;
                        break;
                    case "COFAX":
                        value = ARContactEntity.Fax;
                        break;
                    case "COCPHN":
                        value = ARContactEntity.Cellular;
                        break;
                    case "COPAGER":
                        value = ARContactEntity.Pager;
                        break;
                    case "COABN":
                        value = ARContactEntity.ABN;
                        break;
                    case "COEMAIL":
                        value = ARContactEntity.EmailAddress;
                        break;
                    case "COPERID":
                        value = ARContactEntity.ABPersonID;
                        break;
                    case "COCMPID":
                        value = ARContactEntity.ABCompanyID;
                        break;
                    case "COOSTMP":
                        value = ARContactEntity.OperatorStamp;
                        break;
                    // Both stamp codes return the whole combined DateTimeStamp, so callers wanting
                    // only the date or only the time must extract that part themselves.
                    case "CODSTMP":
                        value = ARContactEntity.DateTimeStamp;
                        break;
                    case "COTSTMP":
                        value = ARContactEntity.DateTimeStamp;
                        break;
                }
            }

            return value;
        }
    }

}
