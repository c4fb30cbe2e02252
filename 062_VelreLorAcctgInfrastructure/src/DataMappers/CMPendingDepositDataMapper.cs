using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps pending-deposit records. The stored date and time stamp fields are merged into the
    /// single DateTimeStamp property.
    /// </summary>
    public class CMPendingDepositDataMapper :  IDataMapper
    {
        /// <summary>
        /// The data store will call this method before it starts loading the values of all fields on the object supplied.  This provides
        /// an opportunity for the object to initialize any transient state that may be affected by the field value changes.
        /// </summary>
        /// <param name="dataObject">The object whose fields are about to be loaded by the data provider.</param>
        public void BeginLoadData(object dataObject)
        {
            var loadData = (dataObject as INotifyLoadData);
            if(loadData != null)
            {
                loadData.BeginLoadData();
            }
        }
        /// <summary>
        /// The data store will call this method when all the fields on the supplied object have been loaded with the data values from a data
        /// request.  This provides an opportunity to the object to read any transient storage it needs to set based on all the loaded field values.
        /// </summary>
        /// <param name="dataObject">The object whose fields were loaded by the data provider.</param>
        public void EndLoadData(object dataObject)
        {
            var loadData = (dataObject as INotifyLoadData);
            if (loadData != null)
            {
                loadData.EndLoadData();
            }
        }

        /// <summary>
        /// Called by the data provider to retrieve the complete set of fields for this table.
        /// </summary>
        /// <returns>An IEnumerable instance that will be used to iterate the field set for this table.</returns>
        public IEnumerable<string> GetFields()
        {
            // Field order matters here: PDDSTMP comes before PDTSTMP, and each stamp setter keeps
            // whatever the other one has already written.
            return new List<string> { "PDBNKAC",
                        "PDDEPDT",
                        "PDDEPID",
                        "PDAPPL",
                        "PDOSTMP",
                        "PDDSTMP",
                        "PDTSTMP"
                        };
        }

        /// <summary>
        /// Called by the data provider to retrieve the keys of an index.
        /// </summary>
        /// <param name="keyNum">The keyno of the index</param>
        /// <returns>An IEnumerable instance that will be used to itereate the key fields.</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var keyFields = new List<string>();
            // Only index 0 is defined, keyed by bank account, deposit date and deposit ID. Any
            // other index number throws.
            if (keyNum == 0)
            {
                keyFields.Add("PDBNKAC");
                keyFields.Add("PDDEPDT");
                keyFields.Add("PDDEPID");
            }
            else
            {
                throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Called by the data provider to set the value of a field.  This class should use a switch or if/else list to test all the
        /// field names it knows about and set the corresponding property of the supplied data object to the supplied value.
        /// </summary>
        /// <param name="dataObject">The object to set a property value on.</param>
        /// <param name="fieldName">The name of the field to set the value of (equivalent to the name of a property on the object supplied).</param>
        /// <param name="value">The value to assign to the property of the given object.</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // If the object is not a CMPendingDeposit, the call does nothing.
            var entity = dataObject as CMPendingDeposit;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "PDBNKAC":
                        entity.BankAccount = (string)value;
                        break;
                    case "PDDEPDT":
                        // A non-nullable cast, so a DBNull deposit date throws
                        // InvalidCastException.
                        entity.DepositDate = (DateTime)value;
                        break;
                    case "PDDEPID":
                        entity.DepositID = (string)value;
                        break;
                    case "PDAPPL":
                        entity.ApplicationofOrigin = (string)value;
                        break;
                    case "PDOSTMP":
                        entity.OperatorStamp = (string)value;
                        break;
                    case "PDDSTMP":
                        DateTime date = (DateTime)value;
                        // Only the date part is taken from the value; the time is kept from the
                        // current stamp. For example, a value of 2020-03-05 with a stamp at
                        // 14:30:10 gives 2020-03-05 14:30:10. Milliseconds are dropped.
                        entity.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day,
                                                             entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "PDTSTMP":
                        DateTime time = (DateTime)value;
                        // Only the time part is taken from the value; the current stamp's date is
                        // kept. If no date has been set yet, the result sits on
                        // DateTime.MinValue's date when DateTimeStamp is a DateTime.
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day,
                                                             time.Hour, time.Minute, time.Second);
                        break;
                }
            }
        }
        /// <summary>
        /// Called by the data provider to get the value of a field.  This class should use a switch or if/else list to test all the
        /// field names it knows about and return the value of the corresponding property of the supplied data object.
        /// </summary>
        /// <param name="dataObject">The object to read the property value from.</param>
        /// <param name="fieldName">The name of the field to set the value of (equivalent to the name of a property on the object supplied).</param>
        /// <returns>The value of the field requested, null if the field is unknown.</returns>
        public object GetField(object dataObject, string fieldName)
        {
            CMPendingDeposit entity = dataObject as CMPendingDeposit;
            object returnValue = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "PDBNKAC":
                        returnValue = entity.BankAccount;
                        break;
                    case "PDDEPDT":
                        returnValue = entity.DepositDate;
                        break;
                    case "PDDEPID":
                        returnValue = entity.DepositID;
                        break;
                    case "PDAPPL":
                        returnValue = entity.ApplicationofOrigin;
                        break;
                    case "PDOSTMP":
                        returnValue = entity.OperatorStamp;
                        break;
                    case "PDDSTMP":
                        // Both stamp fields return the full combined DateTimeStamp, so the writer
                        // must take the date part from one and the time part from the other.
                        returnValue = entity.DateTimeStamp;
                        break;
                    case "PDTSTMP":
                        returnValue = entity.DateTimeStamp;
                        break;
                }
            }
            return returnValue;
        }
    }
}
