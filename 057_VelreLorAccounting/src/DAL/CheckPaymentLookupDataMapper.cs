/*
 * Copies values between ICheckPaymentLookup objects and the CBANK, CHECK and CPMTID columns of a
 * record, through the IDataMapper contract from Sage.Data.CRE. A caller gets the column names from
 * GetFields and the key columns from GetKeyFields, then moves values one column at a time with
 * SetField or GetField. BeginLoadData and EndLoadData bracket a load for objects that implement
 * INotifyLoadData. The mapper holds no state, so one instance can serve any number of objects.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL
{
    public class CheckPaymentLookupDataMapper : IDataMapper
    {

        #region IDataMapper Members

        /// <summary>
        /// Objects that do not implement INotifyLoadData are passed over without error, so the call
        /// does nothing for them.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData loadData = dataObject as INotifyLoadData;
            if (loadData != null)
                loadData.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData loadData = dataObject as INotifyLoadData;
            if (loadData != null)
                loadData.EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            List<string> fields = new List<string>()
            {
                "CBANK",
                "CHECK",
				"CPMTID"
            };
            return fields;
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string>();
            // Only the Default key is known, and it lists bank then check; any other key number
            // throws NotImplementedException.
            if (keyNum == (int)Globals.CheckPaymentLookupKeys.Default)
            {
                keyFields.Add("CBANK");
                keyFields.Add("CHECK");
            }
            else
            {
                throw new NotImplementedException();
            }
            return keyFields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A dataObject that is not an ICheckPaymentLookup, or a field name with no case, is
            // ignored without error.
            var lkupDomainObj = dataObject as ICheckPaymentLookup;
            if (lkupDomainObj != null)
            {
                switch (fieldName)
                {
                    case "CBANK":
                        lkupDomainObj.BankAccount = (string)value;
                        break;
                    case "CHECK":
                        // Unboxing needs the exact boxed type, so a value boxed as int rather than
                        // uint throws InvalidCastException.
                        lkupDomainObj.Check = (uint)value;
                        break;
                    case "CPMTID":
                        lkupDomainObj.PaymentID = (double)value;
                        break;
                    default:
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var lkupDomainObj = dataObject as ICheckPaymentLookup;
            // Stays null when the object is of another type or the field name has no case.
            object val = null;
            if (lkupDomainObj != null)
            {
                switch (fieldName)
                {
                    case "CBANK":
                        val = lkupDomainObj.BankAccount;
                        break;
                    case "CHECK":
                        val = lkupDomainObj.Check;
                        break;
                    case "CPMTID":
                        val = lkupDomainObj.PaymentID;
                        break;
                    default:
                        break;
                }
            }
            return val;
        }


        #endregion
    }
}
