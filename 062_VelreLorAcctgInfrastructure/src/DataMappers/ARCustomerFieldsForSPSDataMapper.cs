using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Data Mapper for ARCustomerFieldsForSPS entities
    /// </summary>
    public class ARCustomerFieldsForSPSDataMapper : IDataMapper
    {
        #region IDataMapper Interface

        /// <summary>
        /// Called by the Data Provider when loading and saving data. After the call, the Data Provider can only
        /// query or call SetField on the Data Object, so its opportunity to throw events or generate a different
        /// graph of objects or disallow getting new data is gone. This is the data mapper's only opportunity
        /// to do so.
        /// </summary>
        /// <param name="dataObject">Data Object being loaded or saved.</param>
        public void BeginLoadData(Object dataObject)
        {
            // Objects without INotifyLoadData are skipped silently.
            INotifyLoadData dataItem = dataObject as INotifyLoadData;
            if (dataItem != null)
            {
                dataItem.BeginLoadData();
            }
        }

        /// <summary>
        /// Called by the data provider when the Data Object enters the Save state. At this point the Data
        /// Object has all of its name value pair fields and can therefore build or update whatever custom fields and
        /// have other items that it needs for validation.
        /// </summary>
        /// <param name="dataObject">Data Object being loaded or saved.</param>
        public void EndLoadData(Object dataObject)
        {
            INotifyLoadData dataItem = dataObject as INotifyLoadData;
            if (dataItem != null)
            {
                dataItem.EndLoadData();
            }
        }

        /// <summary>
        /// Return a list of the fields that this data mapper handles. All other fields will be
        /// ignored. Note that primary keys are captured via the GetKeyFields method.
        /// </summary>
        /// <returns>IEnumerable of the field names that this mapper handles.</returns>
        public IEnumerable<string> GetFields()
        {
            // Each name must match a case in SetField and GetField. The billing city column is
            // spelled CBCIY, and that spelling must be kept the same in all three places.
            List<string> fields = new List<string>() { "CUST", "CNAME", "CADD1", "CADD2", "CCITY", "CSTATE", "CZIP", "CPHONE", "CFAX", "CEMAIL", 
                                                        "CGLPREF", "CBADD1", "CBADD2", "CBCIY", "CBSTATE", "CBZIP", "CBEMAIL", "CSMIFMT","COSTAMP", "CDSTAMP", "CTSTAMP"};
            return fields;
        }

        /// <summary>
        /// Return a list of the fields that make up the identifier or rowid of the underlying data.
        /// </summary>
        /// <param name="keyNum">Identifier or rowid of the underlying data.</param>
        /// <returns>IEnumerable of the fields that make up identifier or rowid of the underlying data.</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string>();
            if (keyNum == 0)
            {
                // CUST alone is key 0; any other key number throws.
                keyFields.Add("CUST");
            }
            else
            {
                throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Set a field to a given value.
        /// </summary>
        /// <param name="dataObject">Data Object being loaded or saved.</param>
        /// <param name="fieldName">Field to get or set.</param>
        /// <param name="value">Value to set the field to.</param>
        public void SetField(Object dataObject, string fieldName, Object value)
        {
            // A data object of another type is left untouched, and no error is raised.
            ARCustomerFieldsForSPS aRCustomerFieldsForSPS = dataObject as ARCustomerFieldsForSPS;
            if (aRCustomerFieldsForSPS != null)
            {
                switch (fieldName)
                {
                    case "CUST":
                        // Every column is cast directly to string, so a DBNull value throws
                        // InvalidCastException.
                        aRCustomerFieldsForSPS.Customer = (string)value;
                        break;
                    case "CNAME":
                        aRCustomerFieldsForSPS.Name = (string)value;
                        break;
                    case "CADD1":
                        aRCustomerFieldsForSPS.Address1 = (string)value;
                        break;
                    case "CADD2":
                        aRCustomerFieldsForSPS.Address2 = (string)value;
                        break;
                    case "CCITY":
                        aRCustomerFieldsForSPS.City = (string)value;
                        break;
                    case "CSTATE":
                        aRCustomerFieldsForSPS.State = (string)value;
                        break;
                    case "CZIP":
                        aRCustomerFieldsForSPS.ZIPCode = (string)value;
                        break;
                    case "CPHONE":
                        aRCustomerFieldsForSPS.Telephone = (string)value;
                        break;
                    case "CFAX":
                        aRCustomerFieldsForSPS.Fax = (string)value;
                        break;
                    case "CEMAIL":
                        aRCustomerFieldsForSPS.EmailAddress = (string)value;
                        break;
                    case "CGLPREF":
                        aRCustomerFieldsForSPS.GLPrefix = (string)value;
                        break;
                    case "CBADD1":
                        aRCustomerFieldsForSPS.BillingAddress1 = (string)value;
                        break;
                    case "CBADD2":
                        aRCustomerFieldsForSPS.BillingAddress2 = (string)value;
                        break;
                    case "CBCIY":
                        aRCustomerFieldsForSPS.BillingCity = (string)value;
                        break;
                    case "CBSTATE":
                        aRCustomerFieldsForSPS.BillingState = (string)value;
                        break;
                    case "CBZIP":
                        aRCustomerFieldsForSPS.BillingZIPCode = (string)value;
                        break;
                    case "CBEMAIL":
                        aRCustomerFieldsForSPS.BillingEmailAddress = (string)value;
                        break;
                    case "CSMIFMT":
                        aRCustomerFieldsForSPS.SMInvoiceFormat = (string)value;
                        break;
                    case "COSTAMP":
                        aRCustomerFieldsForSPS.OperatorStamp = (string)value;
                        break;
                    case "CDSTAMP":
                        // Only the date part is replaced, and the stored hour, minute and second
                        // are kept. Because the CTSTAMP case keeps the date the same way, the two
                        // columns can arrive in either order.
                        DateTime dateStamp = (DateTime)value;
                        aRCustomerFieldsForSPS.DateTimeStamp = new DateTime(dateStamp.Year, dateStamp.Month, dateStamp.Day,
                                                                aRCustomerFieldsForSPS.DateTimeStamp.Hour, aRCustomerFieldsForSPS.DateTimeStamp.Minute, aRCustomerFieldsForSPS.DateTimeStamp.Second);
                        break;
                    case "CTSTAMP":
                        // Only the time part is replaced, and the stored year, month and day are
                        // kept. Sub-second precision is lost.
                        DateTime timeStamp = (DateTime)value;
                        aRCustomerFieldsForSPS.DateTimeStamp = new DateTime(aRCustomerFieldsForSPS.DateTimeStamp.Year, aRCustomerFieldsForSPS.DateTimeStamp.Month, aRCustomerFieldsForSPS.DateTimeStamp.Day,
                                                                timeStamp.Hour, timeStamp.Minute, timeStamp.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Get a field from a given object.
        /// </summary>
        /// <param name="dataObject">Data Object being loaded or saved.</param>
        /// <param name="fieldName">Field getting.</param>
        /// <returns>Value of the the requested field.</returns>
        public Object GetField(Object dataObject, string fieldName)
        {
            ARCustomerFieldsForSPS aRCustomerFieldsForSPS = dataObject as ARCustomerFieldsForSPS;
            Object value = null;

            if (aRCustomerFieldsForSPS != null)
            {
                switch (fieldName)
                {
                    case "CUST":
                        value = aRCustomerFieldsForSPS.Customer;
                        break;
                    case "CNAME":
                        value = aRCustomerFieldsForSPS.Name;
                        break;
                    case "CADD1":
                        value = aRCustomerFieldsForSPS.Address1;
                        break;
                    case "CADD2":
                        value = aRCustomerFieldsForSPS.Address2;
                        break;
                    case "CCITY":
                        value = aRCustomerFieldsForSPS.City;
                        break;
                    case "CSTATE":
                        value = aRCustomerFieldsForSPS.State;
                        break;
                    case "CZIP":
                        value = aRCustomerFieldsForSPS.ZIPCode;
                        break;
                    case "CPHONE":
                        value = aRCustomerFieldsForSPS.Telephone;
                        break;
                    case "CFAX":
                        value = aRCustomerFieldsForSPS.Fax;
                        break;
                    case "CEMAIL":
                        value = aRCustomerFieldsForSPS.EmailAddress;
                        break;
                    case "CGLPREF":
                        value = aRCustomerFieldsForSPS.GLPrefix;
                        break;
                    case "CBADD1":
                        value = aRCustomerFieldsForSPS.BillingAddress1;
                        break;
                    case "CBADD2":
                        value = aRCustomerFieldsForSPS.BillingAddress2;
                        break;
                    case "CBCIY":
                        value = aRCustomerFieldsForSPS.BillingCity;
                        break;
                    case "CBSTATE":
                        value = aRCustomerFieldsForSPS.BillingState;
                        break;
                    case "CBZIP":
                        value = aRCustomerFieldsForSPS.BillingZIPCode;
                        break;
                    case "CBEMAIL":
                        value = aRCustomerFieldsForSPS.BillingEmailAddress;
                        break;
                    case "CSMIFMT":
                        value = aRCustomerFieldsForSPS.SMInvoiceFormat;
                        break;
                    case "COSTAMP":
                        value = aRCustomerFieldsForSPS.OperatorStamp;
                        break;
                    case "CDSTAMP":
                        // Both stamp columns return the same full DateTimeStamp value.
                        value = aRCustomerFieldsForSPS.DateTimeStamp;
                        break;
                    case "CTSTAMP":
                        value = aRCustomerFieldsForSPS.DateTimeStamp;
                        break;
                }
            }
            return value;
        }

        #endregion IDataMapper Interface
    }
}
