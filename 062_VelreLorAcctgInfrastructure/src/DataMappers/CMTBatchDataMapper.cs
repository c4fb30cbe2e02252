using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps transaction batch records. The stored source code converts to and from the
    /// CMTBatch.Source enum, and the date and time stamp fields are merged into one DateTimeStamp
    /// property.
    /// </summary>
    public class CMTBatchDataMapper :  IDataMapper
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
            // BDSTAMP and BTSTAMP each merge into DateTimeStamp and keep the part the other one
            // wrote, so either order of the two gives the same result.
            return new List<string> { "BAPPL",
                        "BATCH",
                        "BSOURCE",
                        "BDPLOC",
                        "BSDESC",
                        "BTYPE",
                        "BDESC",
                        "BDATE",
                        "BCNT",
                        "BAMT",
                        "BCNTP",
                        "BAMTP",
                        "BOSTAMP",
                        "BDSTAMP",
                        "BTSTAMP"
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
            // Only index 0 is defined, keyed by application, batch, source and location. Any other
            // index number throws.
            if (keyNum == 0)
            {
                keyFields.Add("BAPPL");
                keyFields.Add("BATCH");
                keyFields.Add("BSOURCE");
                keyFields.Add("BDPLOC");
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
            var entity = dataObject as CMTBatch;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "BAPPL":
                        entity.ApplicationofOrigin = (string)value;
                        break;
                    case "BATCH":
                        entity.Batch = (string)value;
                        break;
                    case "BSOURCE":
                        // The value must be boxed as short, then converted to the enum. Codes
                        // without a named member are still accepted as enum values.
                        entity.BatchSource = (CMTBatch.Source)(short)value;
                        break;
                    case "BDPLOC":
                        entity.DPOriginalLocation = (string)value;
                        break;
                    case "BSDESC":
                        entity.SourceDescription = (string)value;
                        break;
                    case "BTYPE":
                        entity.BatchType = (short)value;
                        break;
                    case "BDESC":
                        entity.BatchDescription = (string)value;
                        break;
                    case "BDATE":
                        // The batch date is the only nullable field here: DBNull becomes null.
                        entity.Date = (value is DBNull) ? null : (DateTime?)value;
                        break;
                    case "BCNT":
                        // The counts must be boxed as uint; an int from the provider throws on the
                        // unboxing cast.
                        entity.Count = (uint)value;
                        break;
                    case "BAMT":
                        entity.Amount = (Double)value;
                        break;
                    case "BCNTP":
                        entity.CountPosted = (uint)value;
                        break;
                    case "BAMTP":
                        entity.AmountPosted = (Double)value;
                        break;
                    case "BOSTAMP":
                        entity.OperatorStamp = (string)value;
                        break;
                    case "BDSTAMP":
                        DateTime date = (DateTime)value;
                        // Only the date part is replaced; hour, minute and second are kept from
                        // the current stamp. Milliseconds are lost.
                        entity.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day,
                                                             entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "BTSTAMP":
                        DateTime time = (DateTime)value;
                        // Only the time part is replaced; the current stamp's date is kept.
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
            CMTBatch entity = dataObject as CMTBatch;
            object returnValue = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "BAPPL":
                        returnValue = entity.ApplicationofOrigin;
                        break;
                    case "BATCH":
                        returnValue = entity.Batch;
                        break;
                    case "BSOURCE":
                        // The enum goes back to short so the stored value has the same type
                        // SetField unboxes.
                        returnValue = (short)entity.BatchSource;
                        break;
                    case "BDPLOC":
                        returnValue = entity.DPOriginalLocation;
                        break;
                    case "BSDESC":
                        returnValue = entity.SourceDescription;
                        break;
                    case "BTYPE":
                        returnValue = entity.BatchType;
                        break;
                    case "BDESC":
                        returnValue = entity.BatchDescription;
                        break;
                    case "BDATE":
                        returnValue = entity.Date;
                        break;
                    case "BCNT":
                        returnValue = entity.Count;
                        break;
                    case "BAMT":
                        returnValue = entity.Amount;
                        break;
                    case "BCNTP":
                        returnValue = entity.CountPosted;
                        break;
                    case "BAMTP":
                        returnValue = entity.AmountPosted;
                        break;
                    case "BOSTAMP":
                        returnValue = entity.OperatorStamp;
                        break;
                    case "BDSTAMP":
                        // Both stamp fields return the full combined DateTimeStamp; the writer
                        // takes the date or the time part as needed.
                        returnValue = entity.DateTimeStamp;
                        break;
                    case "BTSTAMP":
                        returnValue = entity.DateTimeStamp;
                        break;
                }
            }
            return returnValue;
        }
    }
}
