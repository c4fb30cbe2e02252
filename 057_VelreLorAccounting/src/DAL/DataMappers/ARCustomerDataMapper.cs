/*
 * Moves four AR customer fields between a data buffer and an IARCustomer object, looked up by
 * their flat-file field names. BeginLoadData and EndLoadData go around a load, SetField is called
 * once per field in between, and GetField reads values back by the same names. GetFields lists the
 * names that SetField and GetField recognise, and GetKeyFields gives the fields that make up a
 * key. Objects that are not IARCustomer, and unknown field names, are ignored on set and give null
 * on get.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL.DataMappers
{
    /// <summary>
    /// Data transformation class between the data buffer and the domain object IARCustomer.
    /// </summary>
    public class ARCustomerDataMapper : IDataMapper
    {
        #region IDataMapper Members

        /// <summary>
        /// The call is passed to INotifyLoadData so the object can hold back its events while
        /// fields are set one at a time. Objects without that interface are left untouched.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.BeginLoadData();
            }
        }

        /// <summary>
        /// Call this after the last SetField of a load so the object starts firing events again.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.EndLoadData();
            }
        }

        /// <summary>
        /// This is logically a constant, but unfortunately, IEnumerable does not allow you to expose a List as a constant.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
			{
				"CUST",
				"CNAME",
				"CSTATUS",
				"CGLPREF",
			};
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string>();
            // Only key 0, the primary key on CUST, is defined here; any other key number throws
            // NotImplementedException.
            switch (keyNum)
            {
                case 0:
                    keyFields.Add("CUST");
                    break;

                default:
                    throw new NotImplementedException();
            }
            return keyFields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null object or one that is not an IARCustomer makes SetField do nothing.
            IARCustomer arCustomer = dataObject as IARCustomer;
            if (arCustomer != null)
            {
                switch (fieldName)
                {
                    case "CUST":
                        arCustomer.Customer = (string)value;
                        break;

                    case "CNAME":
                        arCustomer.Name = (string)value;
                        break;

                    case "CSTATUS":
                        // Unboxing needs the value to be boxed as a short exactly; a boxed int
                        // here throws InvalidCastException.
                        arCustomer.Status = (short)value;
                        break;

                    case "CGLPREF":
                        arCustomer.GLPrefix = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Null comes back both for unknown field names and for objects that are not IARCustomer,
        /// so null alone does not tell these cases apart from a null property value.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            IARCustomer arCustomer = dataObject as IARCustomer;
            object returnValue = null;
            if (arCustomer != null)
            {
                switch (fieldName)
                {
                    case "CUST":
                        returnValue = arCustomer.Customer;
                        break;

                    case "CNAME":
                        returnValue = arCustomer.Name;
                        break;

                    case "CSTATUS":
                        returnValue = arCustomer.Status;
                        break;

                    case "CGLPREF":
                        returnValue = arCustomer.GLPrefix;
                        break;
                }
            }
            return returnValue;
        }

        #endregion // IDataMapper Members
    }

}
