/*
 * Maps a PJFRHeaderJob entity to and from nine named record columns through the IDataMapper
 * contract. GetFields lists the columns to select, and GetKeyFields names the column behind each
 * supported direct-access key. SetField writes one column value onto the entity, and GetField
 * reads one back. The entity's single DateTimeStamp is split across two columns, JDTSTMP and
 * JTMSTMP, so loading either one merges only its part into the stamp already held. BeginLoadData
 * and EndLoadData are passed on only to objects that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
	public class PJFRHeaderJobDataMapper : IDataMapper
    {
	    #region IDataMapper Members

        /// <summary>
        /// An object that does not implement INotifyLoadData, or a null one, makes the "as" cast
        /// yield null, so the call does nothing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            Sage.Data.CRE.INotifyLoadData nullableObject = dataObject as Sage.Data.CRE.INotifyLoadData;
            if (nullableObject != null)
                nullableObject.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            Sage.Data.CRE.INotifyLoadData nullableObject = dataObject as Sage.Data.CRE.INotifyLoadData;
            if (nullableObject != null)
                nullableObject.EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            // Each call builds a new list. These strings are the exact names SetField and GetField
            // switch on, so a column added here also needs a case in both.
            return new List<string>() { "JID", "JNUM", "JDESC", "JNAME", "JSTATUS", "JDUAL", "JOPSTMP", "JDTSTMP", "JTMSTMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> returnFields = new List<string>();

            // Only keys 0, 1 and 6 are supported, each with one column. Any other number, such as
            // 2, throws NotImplementedException.
            switch (keyNum)
            {
                case 0:
                    returnFields.Add("JID");
                    break;
                case 1:
                    returnFields.Add("JNUM");
                    break;
                case 6:
                    returnFields.Add("JNAME");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return returnFields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // An object that is not a PJFRHeaderJob, or an unknown field name, is ignored. The
            // casts unbox, so value must be exactly the boxed type: a boxed int for JID, or a null
            // for JSTATUS, throws.
            PJFRHeaderJob entity = dataObject as PJFRHeaderJob;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "JID": 
                        entity.JobIndex = (double)value; 
                        break;
                    case "JNUM":
                        entity.Job = (string)value;
                        break;
                    case "JDESC":
                        entity.Description = (string)value;
                        break;
                    case "JNAME":
                        entity.JobName = (string)value;
                        break;
                    case "JSTATUS":
                        entity.Status = (short)value;
                        break;
                    case "JDUAL":
                        entity.DualJob = (bool)value;
                        break;
                    case "JOPSTMP":
                        entity.OperatorStamp = (string)value;
                        break;
                    case "JDTSTMP":
                        //cannot set to 'value' as will reset time data to 00:00:00
                        DateTime dateval = (DateTime)value;
                        // The year, month and day come from value, and the hour, minute and second
                        // come from the current stamp. Because of this, JDTSTMP and JTMSTMP can
                        // load in either order and give the same result. Milliseconds are dropped.
                        entity.DateTimeStamp = new DateTime(dateval.Year, dateval.Month, dateval.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "JTMSTMP":
                        //cannot set to 'value' as will reset date data to 12/31/1899
                        DateTime timeval = (DateTime)value;
                        // This is the mirror of the date case: the stamp's date is kept and only
                        // its time of day is taken from value.
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, timeval.Hour, timeval.Minute, timeval.Second);
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            PJFRHeaderJob entity = dataObject as PJFRHeaderJob;
            // The method returns null for an object that is not a PJFRHeaderJob or for a field
            // name it does not know.
            object returnValue = null;

            if (entity != null)
            {
                switch (fieldName)
                {
                    case "JID":
                        returnValue = entity.JobIndex;
                        break;
                    case "JNUM":
                        returnValue = entity.Job;
                        break;
                    case "JDESC":
                        returnValue = entity.Description;
                        break;
                    case "JNAME":
                        returnValue = entity.JobName;
                        break;
                    case "JSTATUS":
                        returnValue = entity.Status;
                        break;
                    case "JDUAL":
                        returnValue = entity.DualJob;
                        break;
                    case "JOPSTMP":
                        returnValue = entity.OperatorStamp;
                        break;
                    case "JDTSTMP":
                        // Both stamp columns return the same full DateTimeStamp, which carries
                        // both the date and the time.
                        returnValue = entity.DateTimeStamp;
                        break;
                    case "JTMSTMP":
                        returnValue = entity.DateTimeStamp;
                        break;
                }
            }

            return returnValue;
        }

        #endregion
    }
}
