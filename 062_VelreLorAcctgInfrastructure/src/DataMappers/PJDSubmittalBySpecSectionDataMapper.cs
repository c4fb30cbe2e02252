/*
 * Copies values between a PJDSubmittalBySpecSection object and seven named columns, one column
 * name at a time. GetFields lists the columns, and GetKeyFields gives the column pair that forms
 * key 0. SetField and GetField pick the property by column name, and both stamp columns share the
 * single DateTimeStamp property: one carries its date and the other its time. BeginLoadData and
 * EndLoadData pass through to the object's INotifyLoadData hooks, so a caller can wrap a series of
 * SetField calls in them.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PJDSubmittalBySpecSectionDataMapper : IDataMapper
    {
        #region IDataMapper Members

        /// <summary>
        /// Objects that don't implement INotifyLoadData are left alone, so this call and
        /// EndLoadData do nothing for them.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            var notifyLoad = dataObject as INotifyLoadData;
            if (notifyLoad != null)
            {
                notifyLoad.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            var notifyLoad = dataObject as INotifyLoadData;
            if (notifyLoad != null)
            {
                notifyLoad.EndLoadData();
            }
        }

        /// <summary>
        /// Builds a new list on each call, so a caller that changes the result doesn't affect later
        /// calls.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "SSTNUM",
                "SSTSS",
                "SSTNOCL",
                "SSTCMPL",
                "SSOSTMP",
                "SSDSTMP",
                "SSTSTMP"
            };
        }

        /// <summary>
        /// Only key 0 is defined, and it is the composite of the two columns in this order. Any
        /// other key number throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fields = new List<string>();

            switch (keyNum)
            {
                case 0:
                    fields.Add("SSTNUM");
                    fields.Add("SSTSS");
                    break;
                default:
                    throw new NotImplementedException();
            }
            return fields;
        }

        /// <summary>
        /// An object of another type, or an unknown column name, is ignored with no error. A value
        /// of the wrong boxed type, including DBNull, throws InvalidCastException from the cast.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var dataObj = dataObject as PJDSubmittalBySpecSection;
            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "SSTNUM":
                        dataObj.JobIndex = (double)value;
                        break;
                    case "SSTSS":
                        dataObj.SpecSection = (string)value;
                        break;
                    case "SSTNOCL":
                        dataObj.SubmittalNotClosed = (uint)value;
                        break;
                    case "SSTCMPL":
                        dataObj.SpecSectionComplete = (bool)value;
                        break;
                    case "SSOSTMP":
                        dataObj.OperatorStamp = (string)value;
                        break;
                    case "SSDSTMP":
                        // Replaces only the date part and keeps the time already held. For
                        // example, a stamp at 14:30:05 stays at 14:30:05 under the new day.
                        // Milliseconds are dropped, because the constructor takes whole seconds
                        // only.
                        var newDate = (DateTime)value;
                        dataObj.DateTimeStamp = new DateTime(newDate.Year, newDate.Month, newDate.Day, dataObj.DateTimeStamp.Hour, dataObj.DateTimeStamp.Minute, dataObj.DateTimeStamp.Second);
                        break;
                    case "SSTSTMP":
                        // The mirror of the case above: the date already held stays, and only the
                        // hour, minute and second come from the value.
                        var newTimeStamp = (DateTime)value;
                        dataObj.DateTimeStamp = new DateTime(dataObj.DateTimeStamp.Year, dataObj.DateTimeStamp.Month, dataObj.DateTimeStamp.Day, newTimeStamp.Hour, newTimeStamp.Minute, newTimeStamp.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Both stamp columns return the whole DateTimeStamp rather than just its date or time
        /// half. An unknown column or an object of another type gives null.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            var dataObj = dataObject as PJDSubmittalBySpecSection;
            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "SSTNUM":
                        return dataObj.JobIndex;
                    case "SSTSS":
                        return dataObj.SpecSection;
                    case "SSTNOCL":
                        return dataObj.SubmittalNotClosed;
                    case "SSTCMPL":
                        return dataObj.SpecSectionComplete;
                    case "SSOSTMP":
                        return dataObj.OperatorStamp;
                    case "SSDSTMP":
                        return dataObj.DateTimeStamp;
                    case "SSTSTMP":
                        return dataObj.DateTimeStamp;
                }
            }
            return null;
        }
        #endregion
    }
}
