/*
 * Moves the six columns of a job dropdown row into and out of a PJJobDropdown through
 * Sage.Data.CRE's IDataMapper contract, one column name per call. GetFields lists the columns, and
 * GetKeyFields names the column for each supported key number. SetField and GetField switch on the
 * column name to reach the matching property. JDTSTMP and JTMSTMP share the one DateTimeStamp
 * property, each writing its own half, so a load needs both to rebuild the full stamp, in either
 * order.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Handles serialization/deserialization between <c>PJJobDropdown</c> and 
    /// the database.
    /// </summary>
    public class PJJobDropdownDataMapper : IDataMapper
    {

        #region IDataMapper Members
        /// <see cref="Sage.Data.CRE.IDataMapper.BeginLoadData" />
        public void BeginLoadData(object dataObject)
        {
            // Objects without INotifyLoadData are passed over with no error, so taking part in
            // load notification is optional for the entity.
            if(dataObject is INotifyLoadData)
                (dataObject as INotifyLoadData).BeginLoadData();
        }

        /// <see cref="Sage.Data.CRE.IDataMapper.EndLoadData" />
        public void EndLoadData(object dataObject)
        {
            if (dataObject is INotifyLoadData)
                (dataObject as INotifyLoadData).EndLoadData();
        }

        /// <see cref="Sage.Data.CRE.IDataMapper.GetFields" />
        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call, so a caller may change the result without
            // affecting later calls; the order here is the order callers receive.
            List<string> fieldNames = new List<string>(6) { "JID", "JNUM", "JOPSTMP", "JDTSTMP", "JTMSTMP", "JNAME" };
            return fieldNames;
        }

        /// <see cref="Sage.Data.CRE.IDataMapper.GetKeyFields" />
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> KeyFields = new List<string>();

            // Only key numbers 0, 1 and 6 are known; 2 through 5 and every other value fall to the
            // default and throw.
            switch (keyNum)
            {
                case 0:
                    KeyFields.Add("JID");
                    break;
                case 1:
                    KeyFields.Add("JNUM");
                    break;
                case 6:
                    KeyFields.Add("JNAME");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return KeyFields;
        }

        /// <see cref="Sage.Data.CRE.IDataMapper.SetField" />
        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or differently typed object makes the whole call a no-op, as does an
            // unrecognized field name in the default case.
            PJJobDropdown obj = dataObject as PJJobDropdown;

            if (obj != null)
            {
                switch (fieldName)
                {
                    case "JID":
                        // Unboxing needs exactly a boxed double; a null or a boxed int or decimal
                        // throws InvalidCastException.
                        obj.JobIndex = (double)value;
                        break;
                    case "JNUM":
                        obj.Job = (string)value;
                        break;
                    case "JOPSTMP":
                        obj.OperatorStamp = (string)value;
                        break;
                    case "JDTSTMP":
                        DateTime pJDTSTMP = (DateTime)value;
                        // Takes year, month and day from the value and keeps the hour, minute and
                        // second already in DateTimeStamp; a stamp at 14:30:05 still reads
                        // 14:30:05 after this case. Milliseconds and Kind are not carried over.
                        obj.DateTimeStamp = new DateTime(pJDTSTMP.Year, pJDTSTMP.Month, pJDTSTMP.Day, obj.DateTimeStamp.Hour, obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second);
                        break;
                    case "JTMSTMP":
                        DateTime pJTMSTMP = (DateTime)value;
                        // Mirror of the date case: the clock part comes from the value and the
                        // calendar part stays.
                        obj.DateTimeStamp = new DateTime(obj.DateTimeStamp.Year, obj.DateTimeStamp.Month, obj.DateTimeStamp.Day, pJTMSTMP.Hour, pJTMSTMP.Minute, pJTMSTMP.Second);
                        break;
                    case "JNAME":
                        obj.JobName = (string)value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <see cref="Sage.Data.CRE.IDataMapper.GetField" />
        public object GetField(object dataObject, string fieldName)
        {
            PJJobDropdown obj = dataObject as PJJobDropdown;
            if (obj != null)
            {
                switch (fieldName)
                {
                    case "JID":
                        return obj.JobIndex;
                    case "JNUM":
                        return obj.Job;
                    case "JOPSTMP":
                        return obj.OperatorStamp;
                    // Both stamp columns return the whole DateTimeStamp, so the caller must pick
                    // out the date or time half it needs.
                    case "JDTSTMP":
                    case "JTMSTMP":
                        return obj.DateTimeStamp;
                    case "JNAME":
                        return obj.JobName;
                    default:
                        break;
                }
            }
            // Null means the object was not a PJJobDropdown or the name is not one of the six
            // columns.
            return null;
        }

        #endregion
    }
}
