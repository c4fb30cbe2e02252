/*
 * Copies six columns of a job spec section row to and from a PJJobSpecSection under
 * Sage.Data.CRE's IDataMapper contract. Reads and writes go one column name at a time through
 * switches in GetField and SetField, while GetFields and GetKeyFields describe the columns and the
 * single supported key. JSDSTMP and JSTSTMP both land in DateTimeStamp, one supplying the date and
 * the other the time, so a full stamp needs both written. Load bracketing is passed on only to
 * objects that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Handles serialization/deserialization between <c>PJJobSpecSection</c> and 
    /// the database.
    /// </summary>
    public class PJJobSpecSectionDataMapper : IDataMapper
    {

        #region IDataMapper Members
        /// <see cref="Sage.Data.CRE.IDataMapper.BeginLoadData" />
        public void BeginLoadData(object dataObject)
        {
            // Skipped silently for objects that do not take part in load notification.
            if(dataObject is INotifyLoadData)
                (dataObject as INotifyLoadData).BeginLoadData();
        }

        /// <see cref="Sage.Data.CRE.IDataMapper.EndLoadData" />
        public void EndLoadData(object dataObject)
        {
            // Uses the same type test as BeginLoadData, so both ends of a load reach the object or
            // neither does.
            if (dataObject is INotifyLoadData)
                (dataObject as INotifyLoadData).EndLoadData();
        }

        /// <see cref="Sage.Data.CRE.IDataMapper.GetField" />
        public object GetField(object dataObject, string fieldName)
        {
            PJJobSpecSection obj = dataObject as PJJobSpecSection;
            if (obj != null)
            {
                switch (fieldName)
                {
                    case "JSID":
                        return obj.JobIndex;
                    case "JSVALUE":
                        return obj.SpecSection;
                    case "JSDESC":
                        return obj.Description;
                    case "JSOSTMP":
                        return obj.OperatorStamp;
                    case "JSDSTMP":
                    case "JSTSTMP":
                        // Returns the combined DateTimeStamp for either stamp column; the caller
                        // extracts the half it needs.
                        return obj.DateTimeStamp;
                    default:
                        break;
                }
            }
            // Reached for a null or foreign object and for any name outside the six columns.
            return null;
        }

        /// <see cref="Sage.Data.CRE.IDataMapper.GetFields" />
        public IEnumerable<string> GetFields()
        {
            // A fresh list is built on each call; the order here sets the order callers see.
            List<string> fieldNames = new List<string>(6) { "JSID", "JSVALUE", "JSDESC", "JSOSTMP", "JSDSTMP", "JSTSTMP" };
            return fieldNames;
        }

        /// <see cref="Sage.Data.CRE.IDataMapper.GetKeyFields" />
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> KeyFields = new List<string>();

            switch (keyNum)
            {
                // Key 0 is composite, JSID then JSVALUE, so JSID alone does not form this key;
                // every other key number throws.
                case 0:
                    KeyFields.Add("JSID");
                    KeyFields.Add("JSVALUE");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return KeyFields;
        }

        /// <see cref="Sage.Data.CRE.IDataMapper.SetField" />
        public void SetField(object dataObject, string fieldName, object value)
        {
            // Non-PJJobSpecSection input and unknown names leave everything unchanged.
            PJJobSpecSection obj = dataObject as PJJobSpecSection;

            if (obj != null)
            {
                switch (fieldName)
                {
                    case "JSID":
                        // Requires a boxed double; a null or another numeric box throws
                        // InvalidCastException.
                        obj.JobIndex = (double)value;
                        break;
                    case "JSVALUE":
                        // String columns accept a null value and store it as null.
                        obj.SpecSection = (string)value;
                        break;
                    case "JSDESC":
                        obj.Description = (string)value;
                        break;
                    case "JSOSTMP":
                        obj.OperatorStamp = (string)value;
                        break;
                    case "JSDSTMP":
                        DateTime pJSDSTMP = (DateTime)value;
                        // Keeps the time already in DateTimeStamp and swaps in the value's date;
                        // with the stamp at 08:15:00, any date value still yields 08:15:00.
                        // Milliseconds and Kind are dropped by this constructor.
                        obj.DateTimeStamp = new DateTime(pJSDSTMP.Year, pJSDSTMP.Month, pJSDSTMP.Day, obj.DateTimeStamp.Hour, obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second);
                        break;
                    case "JSTSTMP":
                        DateTime pJSTSTMP = (DateTime)value;
                        // Keeps the stamp's date and takes hour, minute and second from the value.
                        obj.DateTimeStamp = new DateTime(obj.DateTimeStamp.Year, obj.DateTimeStamp.Month, obj.DateTimeStamp.Day, pJSTSTMP.Hour, pJSTSTMP.Minute, pJSTSTMP.Second);
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion
    }
}
