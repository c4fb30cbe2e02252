/*
 * Maps the CUST, CNAME and CTYPEA fields of a record to and from the Customer, Name and
 * CustomerType properties of an ARCustomerList through the IDataMapper interface. The caller
 * brackets a load with BeginLoadData and EndLoadData, which pass through only when the object
 * implements INotifyLoadData. In between, it uses GetFields and SetField to copy values in, or
 * GetField to read them out.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class ARCustomerListDataMapper : IDataMapper
    {

        #region IDataMapper Members

        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData are skipped without error, so any type
            // may be passed here.
            if (dataObject is INotifyLoadData)
            {
                (dataObject as INotifyLoadData).BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            if (dataObject is INotifyLoadData)
            {
                (dataObject as INotifyLoadData).EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            List<string> fieldNames = new List<string> { "CUST", "CNAME", "CTYPEA" };
            return fieldNames;
        }

        /// <summary>
        /// Only key number 0, the single field CUST, is defined; any other number throws
        /// NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFieldNames = new List<string>();
            if (keyNum == 0)
            {
                keyFieldNames.Add("CUST");
            }
            else
            {
                throw new NotImplementedException();
            }
            return keyFieldNames;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or non-ARCustomerList object, or an unknown field name, leaves everything
            // unchanged.
            var arCustomerList = dataObject as ARCustomerList;
            if (arCustomerList != null)
            {
                switch (fieldName)
                {
                    case "CUST":
                        // The as cast turns any non-string value, DBNull included, into null
                        // instead of throwing.
                        arCustomerList.Customer = value as string;
                        break;
                    case "CNAME":
                        arCustomerList.Name = value as string;
                        break;
                    case "CTYPEA":
                        arCustomerList.CustomerType = value as string;
                        break;
                }

            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var arCustomerList = dataObject as ARCustomerList;
            object retValue = null;
            // Returns null for a wrong object type or an unknown field name, the same result as
            // for an empty property.
            if (arCustomerList != null)
            {
                switch (fieldName)
                {
                    case "CUST":
                        retValue = arCustomerList.Customer;
                        break;
                    case "CNAME":
                        retValue = arCustomerList.Name;
                        break;
                    case "CTYPEA":
                        retValue = arCustomerList.CustomerType;
                        break;
                }
            }

            return retValue;

        }

        #endregion

    }
}
