/*
 * Moves values in both directions between the columns of a field report record and a
 * PJFRFieldReportParentContext entity, matching each column by its code. For a load, GetFields
 * names the columns to select, GetKeyFields names the column to read by, and SetField writes each
 * column value into the entity. BeginLoadData and EndLoadData pass the start and end of that load
 * on to the entity. For a save, GetField hands back each column's value, and GetFieldMapping turns
 * a property name into its column code through FieldMappings.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps the few columns of a field report record (record 1 of FIELDREPORTS.PJF) that a
    /// PJFRFieldReportParentContext carries: index, job, finalized flag, stamps and row id.
    /// </summary>
    public class PJFRFieldReportParentContextDataMapper : IDataMapper
    {
        /// <summary>
        /// Property name to column code, as PJFRFieldReportDataMapper maps the same columns.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"Field_Report_Index","FRID"},
            {"Job","FRJOB"},
            {"Finalized","FRFIN"},
            {"Row_ID","FRRWID"},
        };

        public void BeginLoadData(object dataObject)
        {
            // The as cast yields null both for a null object and for one that does not implement
            // INotifyLoadData, so such objects get no notice and no exception.
            var notifyObject = dataObject as INotifyLoadData;
            if (notifyObject != null)
            {
                notifyObject.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            var notifyObject = dataObject as INotifyLoadData;
            if (notifyObject != null)
            {
                notifyObject.EndLoadData();
            }
        }

        /// <summary>
        /// Both stamp columns are read so that SetField can rebuild the one DateTimeStamp.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // FRDSTMP and FRTSTMP have no entry in FieldMappings, so GetFieldMapping returns null
            // for DateTimeStamp.
            return new List<string> { "FRID", "FRJOB", "FRFIN", "FRDSTMP", "FRTSTMP", "FRRWID" };
        }

        /// <summary>
        /// Only the primary key is read by; any other number throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var _keyFields = new List<string>();
            // Casting an int to an enum never fails, so a number with no named member still
            // arrives here and reaches the default case.
            switch ((PJFRFieldReportParentContext.KeyNum)keyNum)
            {
                case PJFRFieldReportParentContext.KeyNum.PJFRFieldReportParentContext:
                    _keyFields.Add("FRID");//Field_Report_Index
                    break;
                default:
                    throw new NotImplementedException();
            }
            return _keyFields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // An object of another type is left untouched, and a column code not listed below is
            // silently ignored.
            var entity = dataObject as PJFRFieldReportParentContext;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "FRID":
                        // Unboxing needs the exact boxed type: a column boxed as an int, a float
                        // or DBNull throws InvalidCastException instead of converting.
                        entity.Field_Report_Index = (double)value;
                        break;
                    case "FRJOB":
                        entity.Job = (string)value;
                        break;
                    case "FRFIN":
                        entity.Finalized = (bool)value;
                        break;
                    // The date column replaces the day and keeps the time; the time column the reverse.
                    case "FRDSTMP":
                    {
                        var t = (DateTime)value;
                        // The milliseconds of both values are dropped. For example, a stamp at
                        // 14:30:05 given a day through FRDSTMP becomes that day at 14:30:05.
                        // Because each column keeps the other part, the two columns may arrive in
                        // either order.
                        entity.DateTimeStamp = new DateTime(t.Year, t.Month, t.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                    }
                        break;
                    case "FRTSTMP":
                    {
                        var t = (DateTime)value;
                        // Only the hour, minute and second of t are taken, so any sub-second part
                        // of the column is lost.
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, t.Hour, t.Minute, t.Second);
                    }
                        break;
                    case "FRRWID":
                        entity.Row_ID = (string)value;
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var entity = dataObject as PJFRFieldReportParentContext;
            object retvalue = null;
            // This if has no braces and governs the whole switch, so an object of another type
            // returns null.
            if (entity != null)
            switch (fieldName)
            {
                case "FRID":
                    retvalue = entity.Field_Report_Index;
                    break;
                case "FRJOB":
                    retvalue = entity.Job;
                    break;
                case "FRFIN":
                    retvalue = entity.Finalized;
                    break;
                // Both stamp columns receive the full DateTimeStamp, day and clock together, not
                // only their own part.
                case "FRDSTMP":
                case "FRTSTMP":
                    retvalue = entity.DateTimeStamp;
                    break;
                case "FRRWID":
                    retvalue = entity.Row_ID;
                    break;
            }
            // A column code with no case here also returns null.
            return retvalue;
        }

        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string fieldName;
            // TryGetValue leaves fieldName null for a property missing from FieldMappings, so an
            // unknown name returns null and only a null name throws.
            FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }
    }
}
