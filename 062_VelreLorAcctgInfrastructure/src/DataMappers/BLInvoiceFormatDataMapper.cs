/*
 * Maps field names to properties of a BLInvoiceFormat entity so a generic data layer can load and
 * read invoice format records without knowing the entity type. The data layer asks GetFields and
 * GetKeyFields which columns exist and which one identifies a record. It then brackets a load with
 * BeginLoadData and EndLoadData, calling SetField for each column in between, and reads values
 * back through GetField. The date and time columns share a single DateTimeStamp property, so each
 * setter keeps the half it does not own.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class BLInvoiceFormatDataMapper : IDataMapper
    {
        #region IDataMapper

        /// <summary>
        /// Forwards the start of a load only when the object implements INotifyLoadData; any other
        /// object, or null, is silently skipped.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.BeginLoadData();
            }
        }

        /// <summary>
        /// Pairs with BeginLoadData and uses the same interface check, so an object without
        /// INotifyLoadData gets neither call.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.EndLoadData();
            }
        }

        /// <summary>
        /// Returns a new list on every call, so callers may change it freely; these names must
        /// match the case labels in SetField and GetField, or the field is silently ignored.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "IFORMAT",
                "IFEXDSN",
                "IFDSGN",
                "IFBTYPE",
                "IFORIEN",
                "IFRHDR1",
                "IFRHDR2",
                "IFRHDR3",
                "IFPHDR",
                "IFPFTR",
                "IFRFTR1",
                "IFRFTR2",
                "IFRFTR3",
                "IFOSTMP",
                "IFDSTMP",
                "IFTSTMP"
            };
        }

        /// <summary>
        /// Only key number 0 is defined, and it is the format name alone; any other key number
        /// throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> fields = new List<string>();

            switch (keyNum)
            {
                case 0:
                    fields.Add("IFORMAT");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return fields;
        }

        /// <summary>
        /// Objects that are not BLInvoiceFormat and names with no matching case are ignored without
        /// error, so a misspelled field name loses its value quietly.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var query = dataObject as BLInvoiceFormat;
            if (query != null)
            {
                switch (fieldName)
                {
                    case "IFORMAT":
                        query.InvoiceFormat = (string)value;
                        break;
                    case "IFEXDSN":
                        // These unboxing casts need the exact boxed type: a boxed Int32 for
                        // IFBTYPE or a null bool throws instead of converting, while the string
                        // casts accept null.
                        query.UseExistingDesign = (System.Boolean)value;
                        break;
                    case "IFDSGN":
                        query.InvoiceDesign = (string)value;
                        break;
                    case "IFBTYPE":
                        query.BillingType = (Int16)value;
                        break;
                    case "IFORIEN":
                        query.PageOrientation = (Int16)value;
                        break;
                    case "IFRHDR1":
                        query.ReportHeader1 = (string)value;
                        break;
                    case "IFRHDR2":
                        query.ReportHeader2 = (string)value;
                        break;
                    case "IFRHDR3":
                        query.ReportHeader3 = (string)value;
                        break;
                    case "IFPHDR":
                        query.PageHeader = (string)value;
                        break;
                    case "IFPFTR":
                        query.PageFooter = (string)value;
                        break;
                    case "IFRFTR1":
                        query.ReportFooter1 = (string)value;
                        break;
                    case "IFRFTR2":
                        query.ReportFooter2 = (string)value;
                        break;
                    case "IFRFTR3":
                        query.ReportFooter3 = (string)value;
                        break;
                    case "IFOSTMP":
                        query.OperatorStamp = (string)value;
                        break;
                    case "IFDSTMP":
                        // Replaces only the date part and keeps the current hour, minute and
                        // second, e.g. a current stamp at 10:15:30 given a value at midnight of a
                        // new day becomes that new day at 10:15:30; milliseconds are dropped and
                        // the Kind becomes Unspecified.
                        var date = (DateTime)value;
                        query.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, query.DateTimeStamp.Hour, query.DateTimeStamp.Minute, query.DateTimeStamp.Second);
                        break;
                    case "IFTSTMP":
                        // Mirror of IFDSTMP: keeps the current year, month and day and takes hour,
                        // minute and second from the value, so the two fields can be set in either
                        // order and both halves survive.
                        var time = (DateTime)value;
                        query.DateTimeStamp = new DateTime(query.DateTimeStamp.Year, query.DateTimeStamp.Month, query.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null when the object is not BLInvoiceFormat or the name is unknown, which a
        /// caller cannot tell apart from a null string property.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            object attrValue = null;
            var query = dataObject as BLInvoiceFormat;
            if (query != null)
            {
                switch (fieldName)
                {
                    case "IFORMAT":
                        attrValue = query.InvoiceFormat;
                        break;
                    case "IFEXDSN":
                        attrValue = query.UseExistingDesign;
                        break;
                    case "IFDSGN":
                        attrValue = query.InvoiceDesign;
                        break;
                    case "IFBTYPE":
                        attrValue = query.BillingType;
                        break;
                    case "IFORIEN":
                        attrValue = query.PageOrientation;
                        break;
                    case "IFRHDR1":
                        attrValue = query.ReportHeader1;
                        break;
                    case "IFRHDR2":
                        attrValue = query.ReportHeader2;
                        break;
                    case "IFRHDR3":
                        attrValue = query.ReportHeader3;
                        break;
                    case "IFPHDR":
                        attrValue = query.PageHeader;
                        break;
                    case "IFPFTR":
                        attrValue = query.PageFooter;
                        break;
                    case "IFRFTR1":
                        attrValue = query.ReportFooter1;
                        break;
                    case "IFRFTR2":
                        attrValue = query.ReportFooter2;
                        break;
                    case "IFRFTR3":
                        attrValue = query.ReportFooter3;
                        break;
                    case "IFOSTMP":
                        attrValue = query.OperatorStamp;
                        break;
                    case "IFDSTMP":
                    // Both stamp fields return the whole combined DateTime, so the caller must
                    // take the date or time part it needs.
                    case "IFTSTMP":
                        attrValue = query.DateTimeStamp;
                        break;
                }
            }

            return attrValue;
        }
        #endregion
    }
}
