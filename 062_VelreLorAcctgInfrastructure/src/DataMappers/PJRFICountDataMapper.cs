/*
 * Maps a PJRFICount entity to the columns RID, RJOB, ROPSTMP, RDTSTMP and RTMSTMP through the
 * IDataMapper methods, with no name-translation tables and no constructor arguments. SetField and
 * GetField switch on the column code. The two stamp columns share the single DateTimeStamp
 * property, one carrying its date and the other its time. GetKeyFields knows only keys 0 and 4.
 */
using System;
using VelreLor.AccountingCore;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PJRFICountDataMapper : IDataMapper
    {
        /// <summary>
        /// Forwards to INotifyLoadData.BeginLoadData when the object supports it; EndLoadData
        /// mirrors this with the same type test.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            if (dataObject is Sage.Data.CRE.INotifyLoadData)
            {
                ((Sage.Data.CRE.INotifyLoadData)dataObject).BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
           if (dataObject is Sage.Data.CRE.INotifyLoadData)
            {
                ((Sage.Data.CRE.INotifyLoadData)dataObject).EndLoadData();
            }
        }

        public System.Collections.Generic.IEnumerable<string> GetFields()
        {
            // Lists both stamp columns even though they write the same property.
            return new System.Collections.Generic.List<string>() { "RID", "RJOB", "ROPSTMP", "RDTSTMP", "RTMSTMP" };
        }

        /// <summary>
        /// Key 0 is RID alone, and key 4 is RID then RJOB; any other number throws
        /// NotImplementedException.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
        {
            System.Collections.Generic.List<string> fields = new System.Collections.Generic.List<string>();

            switch (keyNum)
            {
                case 0:
                    fields.Add("RID");
                    break;
                case 4:
                    fields.Add("RID");
                    fields.Add("RJOB");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return fields;
        }

        /// <summary>
        /// RID and RJOB must arrive as boxed Double values, and ROPSTMP as a string or null. Null
        /// or a mismatched type throws for the Double columns. Unknown names and other object types
        /// are ignored.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            if (dataObject is VelreLor.AccountingCore.Entities.PJRFICount)
            {
                var entityTyped = dataObject as VelreLor.AccountingCore.Entities.PJRFICount;

                switch (fieldName)
                {
                    case "RID":
                        entityTyped.RFIIndex = (Double)value;
                        break;
                    case "RJOB":
                        entityTyped.JobIndex = (Double)value;
                        break;
                    case "ROPSTMP":
                        entityTyped.OperatorStamp = (string)value;
                        break;
                    // Takes only the date from the value and keeps the stamp's hour, minute and
                    // second; the RTMSTMP branch does the reverse, so the two columns can be set
                    // in either order. Milliseconds are dropped, and Kind becomes Unspecified.
                    case "RDTSTMP":
                        DateTime stampDateValue = (DateTime)value;
                        entityTyped.DateTimeStamp = new DateTime(stampDateValue.Year, stampDateValue.Month, stampDateValue.Day,
                            entityTyped.DateTimeStamp.Hour, entityTyped.DateTimeStamp.Minute, entityTyped.DateTimeStamp.Second);
                        break;
                    // For example, a stamp at 09:00:00 and a value at 14:30:05 give the stamp's
                    // own day at 14:30:05.
                    case "RTMSTMP":
                        DateTime stampTimeValue = (DateTime)value;
                        entityTyped.DateTimeStamp = new DateTime(entityTyped.DateTimeStamp.Year, entityTyped.DateTimeStamp.Month, entityTyped.DateTimeStamp.Day, 
							stampTimeValue.Hour, stampTimeValue.Minute, stampTimeValue.Second);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the boxed property for the column, or null for other object types and unknown
        /// names.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            object result = null;

            if (dataObject is VelreLor.AccountingCore.Entities.PJRFICount)
            {
                var entityTyped = dataObject as VelreLor.AccountingCore.Entities.PJRFICount;

                switch (fieldName)
                {
                    case "RID":
                        result = entityTyped.RFIIndex;
                        break;
                    case "RJOB":
                        result = entityTyped.JobIndex;
                        break;
                    case "ROPSTMP":
                        result = entityTyped.OperatorStamp;
                        break;
                    // Both stamp columns return the full DateTimeStamp, so RDTSTMP also carries
                    // the time and RTMSTMP the date.
                    case "RDTSTMP":
                    case "RTMSTMP":
                        result = entityTyped.DateTimeStamp;
                        break;
                    default:
                        break;
                }
            }

            return result;
        }
    }
}
