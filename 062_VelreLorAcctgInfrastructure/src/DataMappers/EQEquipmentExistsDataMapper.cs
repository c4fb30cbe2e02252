/*
 * Maps an EQEquipmentExists entity to and from named fields through IDataMapper. A caller lists
 * the fields with GetFields, reads or writes each one by name with GetField and SetField, and
 * looks up key field names by key number. The two stamp fields share the entity's single
 * DateTimeStamp, and SetField merges either the date part or the time part into it. Load
 * notifications go only to objects that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class EQEquipmentExistsDataMapper : IDataMapper
    {
        #region IDataMapper Implementation

        /// <summary>
        /// Does nothing when the object does not implement INotifyLoadData, and the same holds for
        /// EndLoadData.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            return new List<string> { "EQUIP", "EDSTAMP", "ETSTAMP" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> sKeyFieldNames = new List<string>();

            // Only key 0 is supported; any other number throws NotImplementedException.
            switch (keyNum)
            {
                case 0:
                    sKeyFieldNames.Add("EQUIP"); break;
                default:
                    throw new NotImplementedException();
            }

            return sKeyFieldNames;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            EQEquipmentExists entity = dataObject as EQEquipmentExists;
            if (entity != null)
            {
                // Field names that are not matched are ignored, as is a dataObject of any other
                // type.
                switch (fieldName)
                {
                    case "EQUIP":
                        entity.Equipmentlol = (string)value; break;
                    case "EDSTAMP":
                        // This keeps the current time and replaces only the date, so EDSTAMP and
                        // ETSTAMP can be set in either order. Milliseconds are dropped. Unboxing a
                        // null or non-DateTime value throws.
                        DateTime dateStampNew = (DateTime)value;
                        entity.DateTimeStamp = new DateTime(dateStampNew.Year, dateStampNew.Month, dateStampNew.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "ETSTAMP":
                        // For example, with a stamp at 08:30:00 and a value at 14:05:09, the stamp
                        // keeps its day and becomes 14:05:09.
                        DateTime timeStampNew = (DateTime)value;
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, timeStampNew.Hour, timeStampNew.Minute, timeStampNew.Second);
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            EQEquipmentExists entity = dataObject as EQEquipmentExists;
            object fieldValue = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "EQUIP":
                        fieldValue = entity.Equipmentlol; break;
                    case "EDSTAMP":
                    case "ETSTAMP":
                        // Both stamp fields return the whole combined DateTimeStamp, so the caller
                        // takes the date or time part it needs.
                        fieldValue = entity.DateTimeStamp; break;
                }
            }

            return fieldValue;
        }
        #endregion
    }
}
