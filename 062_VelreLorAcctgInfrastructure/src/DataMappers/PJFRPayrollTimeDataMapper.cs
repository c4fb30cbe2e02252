/*
 * Maps PJFRPayrollTime objects to and from columns such as PRID, PREMPID and PRUNITS, for callers
 * that use the Sage.Data.CRE IEnhancedDataMapper members. GetFields lists the columns and
 * GetKeyFields gives the columns of each supported key number. SetField unboxes an incoming value
 * into the matching property, and GetField boxes a property back out. Two columns, PRUNITS and
 * PRCUST4, are rounded on the way in, using a decimal-place count that the injected delegate
 * supplies per property name, with ReverseFieldMappings converting the column name into that
 * property name. The two nullable dates accept DBNull, and the PRDSTMP and PRTSTMP columns
 * together build the single DateTimeStamp property.
 */
using System;
using System.Collections.Generic;
using Data = Sage.Data.CRE;
using CoreTran = Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PJFRPayrollTimeDataMapper : DataMapperNotesAndAttachmentsBase<PJFRPayrollTime, PJFRPayrollTimeKey>, Data.IEnhancedDataMapper
    {
        /// <summary>
        /// Takes a property name, not a column name, and returns the field definition. SetField
        /// calls it only for PRUNITS and PRCUST4.
        /// </summary>
        private readonly Func<string, CoreTran.FieldDef> _getFieldDefDelegate;
        
        /// <summary>
        /// Maps property names to column names for GetFieldMapping. DateTimeStamp has no entry
        /// here, so asking for it returns null.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            {"Payroll_Index", "PRID"},
            {"Field_Report_Index", "PRFRID"},
            {"PR_Employee_ID", "PREMPID"},
            {"Payroll_Date", "PRTDATE"},
            {"Payroll_Pay_ID", "PRTPID"},
            {"Units_of_Work", "PRUNITS"},
            {"Extra", "PREXTRA"},
            {"Cost_Code", "PRCC"},
            {"Category", "PRCAT"},
            {"App_of_Origin_Batch", "PRTOBAT"},
            {"Sent_to_Payroll", "PRSENT"},
            {"FR_PRT_UD_Txt", "PRCUST1"},
            {"FR_PRT_UD_Dt", "PRCUST2"},
            {"FR_PRT_UD_Chk", "PRCUST3"},
            {"FR_PRT_UD_Num", "PRCUST4"},
            {"Operator_Stamp", "PRSTMP"},
            {"Row_ID", "PRRWID"},
            {"Row_Version", "PRRWVR"},
        };

        /// <summary>
        /// Maps column names back to property names. SetField indexes it directly with PRUNITS or
        /// PRCUST4 to get the name the delegate expects, so those two entries must stay present or
        /// the indexer throws KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
        {
            {"PRID", "Payroll_Index"},
            {"PRFRID", "Field_Report_Index"},
            {"PREMPID", "PR_Employee_ID"},
            {"PRTDATE", "Payroll_Date"},
            {"PRTPID", "Payroll_Pay_ID"},
            {"PRUNITS", "Units_of_Work"},
            {"PREXTRA", "Extra"},
            {"PRCC", "Cost_Code"},
            {"PRCAT", "Category"},
            {"PRTOBAT", "App_of_Origin_Batch"},
            {"PRSENT", "Sent_to_Payroll"},
            {"PRCUST1", "FR_PRT_UD_Txt"},
            {"PRCUST2", "FR_PRT_UD_Dt"},
            {"PRCUST3", "FR_PRT_UD_Chk"},
            {"PRCUST4", "FR_PRT_UD_Num"},
            {"PRSTMP", "Operator_Stamp"},
            {"PRRWID", "Row_ID"},
            {"PRRWVR", "Row_Version"},
        };

        /// <summary>
        /// The delegate is kept as given and is not called until a rounded column is set.
        /// </summary>
        public PJFRPayrollTimeDataMapper(Func<string, CoreTran.FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Passes the call on when the object implements INotifyLoadData, and otherwise ignores it.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            var dataObjectAsINotifyLoadData = dataObject as Data.INotifyLoadData;

            if (dataObjectAsINotifyLoadData != null)
                dataObjectAsINotifyLoadData.BeginLoadData();
        }

        /// <summary>
        /// Uses the same type test as BeginLoadData, so an object either receives both calls or
        /// neither.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            var dataObjectAsINotifyLoadData = dataObject as Data.INotifyLoadData;

            if (dataObjectAsINotifyLoadData != null)
                dataObjectAsINotifyLoadData.EndLoadData();
        }

        /// <summary>
        /// Returns a fresh list on each call, in a fixed order, with every column SetField and
        /// GetField recognise.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            var fields = new List<string>();
            fields.Add("PRID");
            fields.Add("PRFRID");
            fields.Add("PREMPID");
            fields.Add("PRTDATE");
            fields.Add("PRTPID");
            fields.Add("PRUNITS");
            fields.Add("PREXTRA");
            fields.Add("PRCC");
            fields.Add("PRCAT");
            fields.Add("PRTOBAT");
            fields.Add("PRSENT");
            fields.Add("PRCUST1");
            fields.Add("PRCUST2");
            fields.Add("PRCUST3");
            fields.Add("PRCUST4");
            fields.Add("PRSTMP");
            // PRDSTMP and PRTSTMP share one property. SetField explains how each writes only its
            // half.
            fields.Add("PRDSTMP");
            fields.Add("PRTSTMP");
            fields.Add("PRRWID");
            fields.Add("PRRWVR");
            
            return fields;
        }

        /// <summary>
        /// Only the listed key numbers are supported, and any other throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fields = new List<string>();

            switch (keyNum)
            {
                case 0:
                    fields.Add("PRID");
                    break;
                case 18:
                    fields.Add("PRFRID");
                    break;
                // The composite key lists PRFRID before PRID, so key values must be supplied in
                // that order.
                case 31:
                    fields.Add("PRFRID");
                    fields.Add("PRID");
                    break;
                case 56:
                    fields.Add("PRRWID");
                    break;
                case 57:
                    fields.Add("PRRWVR");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return fields;
        }

        /// <summary>
        /// Each value is unboxed to the property's exact type, so PRID needs a boxed double and
        /// PRSENT a boxed bool. Objects that are not PJFRPayrollTime, and column names with no
        /// case, are ignored silently.
        /// </summary>
        public void SetField(Object dataObject, string fieldName, Object value)
        {
            var pJFRPayrollTime = dataObject as PJFRPayrollTime;
            var decimalPlaces = 0;

            if (pJFRPayrollTime != null)
            {
                switch (fieldName)
                {
                    case "PRID":
                        pJFRPayrollTime.Payroll_Index = (Double)value;
                        break;
                    case "PRFRID":
                        pJFRPayrollTime.Field_Report_Index = (Double)value;
                        break;
                    case "PREMPID":
                        pJFRPayrollTime.PR_Employee_ID = (String)value;
                        break;
                    // One of two columns that turn DBNull into null, the other being PRCUST2.
                    case "PRTDATE":
                        if (value is DBNull)
                           pJFRPayrollTime.Payroll_Date = null;
                        else
                           pJFRPayrollTime.Payroll_Date = (DateTime?)value;
                        break;
                    case "PRTPID":
                        pJFRPayrollTime.Payroll_Pay_ID = (String)value;
                        break;
                    // The decimal places come from the field definition of Units_of_Work. If it
                    // reports 2, for example, the incoming double is passed to AcctgMath.Round
                    // with 2 places before being stored.
                    case "PRUNITS":
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        pJFRPayrollTime.Units_of_Work = VelreLor.AccountingCore.AcctgMath.Round((Double)value,decimalPlaces);
                        break;
                    case "PREXTRA":
                        pJFRPayrollTime.Extra = (String)value;
                        break;
                    case "PRCC":
                        pJFRPayrollTime.Cost_Code = (String)value;
                        break;
                    case "PRCAT":
                        pJFRPayrollTime.Category = (String)value;
                        break;
                    case "PRTOBAT":
                        pJFRPayrollTime.App_of_Origin_Batch = (String)value;
                        break;
                    case "PRSENT":
                        pJFRPayrollTime.Sent_to_Payroll = (Boolean)value;
                        break;
                    case "PRCUST1":
                        pJFRPayrollTime.FR_PRT_UD_Txt = (String)value;
                        break;
                    // DBNull becomes null, and any other value must be a boxed DateTime.
                    case "PRCUST2":
                        if (value is DBNull)
                           pJFRPayrollTime.FR_PRT_UD_Dt = null;
                        else
                           pJFRPayrollTime.FR_PRT_UD_Dt = (DateTime?)value;
                        break;
                    case "PRCUST3":
                        pJFRPayrollTime.FR_PRT_UD_Chk = (Boolean)value;
                        break;
                    // Works like PRUNITS, but looks up the definition of FR_PRT_UD_Num, so the two
                    // columns can round to different place counts.
                    case "PRCUST4":
                        decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        pJFRPayrollTime.FR_PRT_UD_Num = VelreLor.AccountingCore.AcctgMath.Round((Double)value,decimalPlaces);
                        break;
                    case "PRSTMP":
                        pJFRPayrollTime.Operator_Stamp = (String)value;
                        break;
                    // Builds a new stamp from the value's date and the stored hour, minute and
                    // second. A stored 08:15:40 therefore survives a new date, but any fraction of
                    // a second is dropped.
                    case "PRDSTMP":
                    {
                        var date = (DateTime)value;
                        pJFRPayrollTime.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, pJFRPayrollTime.DateTimeStamp.Hour, pJFRPayrollTime.DateTimeStamp.Minute, pJFRPayrollTime.DateTimeStamp.Second);
                    }
                        break;
                    // Keeps the stored date and takes hour, minute and second from the value.
                    // PRDSTMP then PRTSTMP, or the reverse, gives the same final stamp.
                    case "PRTSTMP":
                    {
                        var time = (DateTime)value;
                        pJFRPayrollTime.DateTimeStamp = new DateTime(pJFRPayrollTime.DateTimeStamp.Year, pJFRPayrollTime.DateTimeStamp.Month, pJFRPayrollTime.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                    }
                        break;
                    case "PRRWID":
                        pJFRPayrollTime.Row_ID = (String)value;
                        break;
                    case "PRRWVR":
                        pJFRPayrollTime.Row_Version = (String)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null for a mismatched object or an unrecognised column. Otherwise it returns the
        /// property boxed, and a null DateTime? property comes back as null.
        /// </summary>
        public Object GetField(Object dataObject, string fieldName)
        {
            var pJFRPayrollTime = dataObject as PJFRPayrollTime;

            Object value = null;
            
            if (pJFRPayrollTime != null)
            {
                switch (fieldName)
                {
                    case "PRID":
                        value = pJFRPayrollTime.Payroll_Index;
                        break;
                    case "PRFRID":
                        value = pJFRPayrollTime.Field_Report_Index;
                        break;
                    case "PREMPID":
                        value = pJFRPayrollTime.PR_Employee_ID;
                        break;
                    case "PRTDATE":
                        value = pJFRPayrollTime.Payroll_Date;
                        break;
                    case "PRTPID":
                        value = pJFRPayrollTime.Payroll_Pay_ID;
                        break;
                    case "PRUNITS":
                        value = pJFRPayrollTime.Units_of_Work;
                        break;
                    case "PREXTRA":
                        value = pJFRPayrollTime.Extra;
                        break;
                    case "PRCC":
                        value = pJFRPayrollTime.Cost_Code;
                        break;
                    case "PRCAT":
                        value = pJFRPayrollTime.Category;
                        break;
                    case "PRTOBAT":
                        value = pJFRPayrollTime.App_of_Origin_Batch;
                        break;
                    case "PRSENT":
                        value = pJFRPayrollTime.Sent_to_Payroll;
                        break;
                    case "PRCUST1":
                        value = pJFRPayrollTime.FR_PRT_UD_Txt;
                        break;
                    case "PRCUST2":
                        value = pJFRPayrollTime.FR_PRT_UD_Dt;
                        break;
                    case "PRCUST3":
                        value = pJFRPayrollTime.FR_PRT_UD_Chk;
                        break;
                    case "PRCUST4":
                        value = pJFRPayrollTime.FR_PRT_UD_Num;
                        break;
                    case "PRSTMP":
                        value = pJFRPayrollTime.Operator_Stamp;
                        break;
                    // PRDSTMP and PRTSTMP both return the complete DateTimeStamp, not only their
                    // date or time part.
                    case "PRDSTMP":
                        value = pJFRPayrollTime.DateTimeStamp;
                        break;
                    case "PRTSTMP":
                        value = pJFRPayrollTime.DateTimeStamp;
                        break;
                    case "PRRWID":
                        value = pJFRPayrollTime.Row_ID;
                        break;
                    case "PRRWVR":
                        value = pJFRPayrollTime.Row_Version;
                        break;
                }
            }
            
            return value;
        }

        /// <summary>
        /// A null name throws ArgumentNullException. A name missing from FieldMappings returns
        /// null, because TryGetValue leaves the out value at its default.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string value;
            this.FieldMappings.TryGetValue(propertyName, out value);
            return value;
        }
    }
}
