/*
 * Maps a commitment list entity to and from named record fields, converting by field name in both
 * directions. GetFields and GetKeyFields describe the record layout; SetField and GetField move
 * single values; and GetFieldMapping translates entity property names into field names through
 * FieldMappings. The entity's single DateTimeStamp is split across two fields, SDSTAMP carrying
 * the date part and STSTAMP the time part. BeginLoadData and EndLoadData only pass through to the
 * entity when it supports INotifyLoadData.
 */
#pragma warning disable
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using VelreLor.AccountingCore.Entities;
    using Sage.Data.CRE;
    using System;
    using System.Collections.Generic;

    public class JCMCommitmentForListDataMapper : IDataMapper
    {
        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData are skipped without error; the same
            // holds in EndLoadData.
            INotifyLoadData loadData = dataObject as INotifyLoadData;
            if (loadData != null)
            {
                loadData.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData loadData = dataObject as INotifyLoadData;
            if (loadData != null)
            {
                loadData.EndLoadData();
            }
        }

        /// <summary>
        /// Returns the 14 field names in a new list on each call, so a caller changing the list
        /// does not affect later calls.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "SUB", "STYPE", "SDESC", "SVENDOR", "SDATE", "SJOB", "SRELACT", "SCMMTED", "SHOLD", "SCLOSED", "SPRNTED", "SDSTAMP", "STSTAMP", "SRWID"
            };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string>();

            // Only key number 0 is defined, keyed on SUB alone; any other number throws
            // NotImplementedException.
            switch (keyNum)
            {
                    case 0:
                        keyFields.Add("SUB");
                        break;
                    
                default:
                    throw new NotImplementedException();
            }

            return keyFields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            // Objects of another type and unknown field names are ignored. Apart from SDATE,
            // values are cast directly, so each must already be the exact boxed type: an Int16 for
            // STYPE and a Boolean for the flags. A boxed Int32 given for STYPE, or a DBNull given
            // for any field other than SDATE, throws InvalidCastException.
            JCMCommitmentForList entity = dataObject as JCMCommitmentForList;

            if (entity != null)
            {
                switch (fieldName)
                {
                                case "SUB":
                entity.Commitment = (string)value;
                break;
                            case "STYPE":
                entity.CommitmentType = (System.Int16)value;
                break;
                            case "SDESC":
                entity.Description = (string)value;
                break;
                            case "SVENDOR":
                entity.Vendor = (string)value;
                break;
                            case "SDATE":
                // A database null in SDATE clears the nullable Date instead of failing the cast.
                if (value is System.DBNull)
                {
                    entity.Date = null;
                }
                else
                {
                    entity.Date = (DateTime?)value;
                }
                break;
                            case "SJOB":
                entity.Job = (string)value;
                break;
                            case "SRELACT":
                entity.ReleasetoAccounting = (System.Boolean)value;
                break;
                            case "SCMMTED":
                entity.CommittedtoJC = (System.Boolean)value;
                break;
                            case "SHOLD":
                entity.OnHold = (System.Boolean)value;
                break;
                            case "SCLOSED":
                entity.Closed = (System.Boolean)value;
                break;
                            case "SPRNTED":
                entity.Printed = (System.Boolean)value;
                break;
                            case "SDSTAMP":
                // Only the year, month and day come from the value; the hour, minute and second of
                // the current stamp are kept. For example, a stamp at 14:05:30 keeps 14:05:30
                // under the new date. Because STSTAMP likewise keeps the date, the two fields can
                // be set in either order. Milliseconds are dropped.
                DateTime dsValue = (DateTime)value;                entity.DateTimeStamp = new System.DateTime(dsValue.Year, dsValue.Month, dsValue.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                break;
                            case "STSTAMP":
                // Takes the time from the value and keeps the existing date. A value at 09:15:00
                // replaces only the clock time of the stamp.
                DateTime tsValue = (DateTime)value;                entity.DateTimeStamp = new System.DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, tsValue.Hour, tsValue.Minute, tsValue.Second);
                break;
                            case "SRWID":
                entity.RowID = (string)value;
                break;
                            default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null when the object is not a JCMCommitmentForList or the field name is unknown.
        /// SDATE yields null when Date is empty.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            object returnValue = null;
            JCMCommitmentForList entity = dataObject as JCMCommitmentForList;
            if (entity != null)
            {
                switch (fieldName)
                {
                                case "SUB":
                returnValue = entity.Commitment;
                break;
                            case "STYPE":
                returnValue = entity.CommitmentType;
                break;
                            case "SDESC":
                returnValue = entity.Description;
                break;
                            case "SVENDOR":
                returnValue = entity.Vendor;
                break;
                            case "SDATE":
                returnValue = entity.Date;
                break;
                            case "SJOB":
                returnValue = entity.Job;
                break;
                            case "SRELACT":
                returnValue = entity.ReleasetoAccounting;
                break;
                            case "SCMMTED":
                returnValue = entity.CommittedtoJC;
                break;
                            case "SHOLD":
                returnValue = entity.OnHold;
                break;
                            case "SCLOSED":
                returnValue = entity.Closed;
                break;
                            case "SPRNTED":
                returnValue = entity.Printed;
                break;
                            // SDSTAMP and STSTAMP both return the whole DateTimeStamp, date and
                            // time together; the split into two fields happens only on the way in.
                            case "SDSTAMP":
                returnValue = entity.DateTimeStamp;
                break;
                            case "STSTAMP":
                returnValue = entity.DateTimeStamp;
                break;
                            case "SRWID":
                returnValue = entity.RowID;
                break;
                            default:
                        break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// A null name throws. A property name with no entry returns null, because TryGetValue
        /// leaves fieldName null.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }
            
            string fieldName = null;
            this.FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }

        /// <summary>
        /// Keys are compared case-sensitively. There are 12 entries and none for DateTimeStamp, so
        /// that property name maps to null. The field is public and can be changed per instance.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            { "Commitment", "SUB" },
            { "CommitmentType", "STYPE" },
            { "Description", "SDESC" },
            { "Vendor", "SVENDOR" },
            { "Date", "SDATE" },
            { "Job", "SJOB" },
            { "ReleasetoAccounting", "SRELACT" },
            { "CommittedtoJC", "SCMMTED" },
            { "OnHold", "SHOLD" },
            { "Closed", "SCLOSED" },
            { "Printed", "SPRNTED" },
            { "RowID", "SRWID" }
                };
    }
}
