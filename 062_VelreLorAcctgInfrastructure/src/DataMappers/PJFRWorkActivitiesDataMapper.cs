using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// This class is automatically generated based on table PJFRWAP by DMSkeletonGenerator. Modifications should be made by the developer.
    /// </summary>
    public class PJFRWorkActivitiesDataMapper : DataMapperNotesAndAttachmentsBase<PJFRWorkActivities, PJFRWorkActivitiesKey>, IEnhancedDataMapper, IDataMapper
    {
        /// <summary>
        /// Supplies the field definition for an entity property name, and SetField reads the
        /// decimal place count from it before rounding numeric values. It is called with the
        /// property name from ReverseFieldMappings, not with the column name.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        // <summary>
        /// Provides field name to field map mappings, dictionary key is [EntityName/DtoName].[Property] and dictionary value is tsTable FieldName. Required for CRE.Module.PJ_AccountingService.
        /// To populate this collection, override the FieldMapping or ReverseFieldMapping dictionaries, or override the GetFieldMapping method if using this class to act
        /// as a Translation IDataMapper. For modified DataMappers, you can use the FieldMap attribute on the entity class properties which provides ReverseFieldMap OnMap
        /// and Map features.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"Wrk_Activity_Index", "WRID"},
            {"Field_Report_Index", "WRFRID"},
            {"Start_Date", "WRSTDT"},
            {"End_Date", "WRENDDT"},
            {"Description", "WRDESC"},
            {"Extra", "WREXTRA"},
            {"Cost_Code", "WRCC"},
            {"Category", "WRCAT"},
            {"Percent_Complete", "WRPCTCP"},
            {"Production_Units_in_Place", "WRPRUNT"},
            {"FR_WAP_UD_Txt", "WRCUST1"},
            {"FR_WAP_UD_Dt", "WRCUST2"},
            {"FR_WAP_UD_Chk", "WRCUST3"},
            {"FR_WAP_UD_Num", "WRCUST4"},
            {"Operator_Stamp", "WRSTMP"},
            {"Row_ID", "WRRWID"},
            {"Row_Version", "WRRWVR"},
        };

        /// <summary>
        /// Provides field name to field map reverse mappings, dictionary key is tsTable FieldName and dictionary value is [EntityName/DtoName].[Property]. Required for CRE.Module.PJ_AccountingService.
        /// To populate this collection, override the FieldMapping or ReverseFieldMapping dictionaries, or override the GetFieldMapping method if using this class to act
        /// as a Translation IDataMapper. For modified DataMappers, you can use the FieldMap attribute on the entity class properties which provides ReverseFieldMap OnMap
        /// and Map features.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"WRID", "Wrk_Activity_Index"},
            {"WRFRID", "Field_Report_Index"},
            {"WRSTDT", "Start_Date"},
            {"WRENDDT", "End_Date"},
            {"WRDESC", "Description"},
            {"WREXTRA", "Extra"},
            {"WRCC", "Cost_Code"},
            {"WRCAT", "Category"},
            {"WRPCTCP", "Percent_Complete"},
            {"WRPRUNT", "Production_Units_in_Place"},
            {"WRCUST1", "FR_WAP_UD_Txt"},
            {"WRCUST2", "FR_WAP_UD_Dt"},
            {"WRCUST3", "FR_WAP_UD_Chk"},
            {"WRCUST4", "FR_WAP_UD_Num"},
            {"WRSTMP", "Operator_Stamp"},
            {"WRRWID", "Row_ID"},
            {"WRRWVR", "Row_Version"},
        };

        /// <summary>
        /// Data mapper constructor.  Modify based on your requirements. Currently requires only the field def collection.
        /// </summary>
        /// <param name="getFieldDefDelegate"></param>
        public PJFRWorkActivitiesDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            // Stored without a null check, so a null delegate only fails later, when SetField
            // loads the first rounded numeric column.
            _getFieldDefDelegate = getFieldDefDelegate;
        }
        #region IEnhancedDataMapper implementation

        /// <summary>
        /// BeginLoadData.  This method was created to support batch loaded entities that require a callback prior to being loaded.
        /// Currently this method only gets called on entities that implement the INotifyLoadData interface.  The BeginLoadData method should call
        /// BeginLoadData on the incoming entity instance.
        /// </summary>
        /// <param name="dataObject"></param>
        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData, including null, are skipped with no
            // error, so calling this for any entity type is harmless.
            var entity = dataObject as INotifyLoadData;
            if (entity != null)
            {
                entity.BeginLoadData();
            }
        }
        /// <summary>
        /// EndLoadData.  This method was created to support batch loaded entities that require a callback after the  they have been loaded.
        /// Currently this method only gets called on entities that implement the INotifyLoadData interface.  The EndLoadData method should call
        /// EndLoadData on the incoming entity instance.
        /// </summary>
        /// <param name="dataObject"></param>
        public void EndLoadData(object dataObject)
        {
            // Same rule as BeginLoadData: only INotifyLoadData implementers get the callback, and
            // anything else, including null, is ignored.
            var entity = dataObject as INotifyLoadData;
            if (entity != null)
            {
                entity.EndLoadData();
            }
        }
        /// <summary>
        /// GetFields. This method returns a string IEnumerable that states the unmanaged fields that this entity requires. Modify the
        /// value this method returns based on your requirements.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetFields()
        {
            // WRDSTMP and WRTSTMP appear here but have no entry in FieldMappings or
            // ReverseFieldMappings. Both columns feed the single DateTimeStamp property through
            // SetField and GetField, so they cannot be translated by property name.
            return new List<string>
            {
                "WRID",
                "WRFRID",
                "WRSTDT",
                "WRENDDT",
                "WRDESC",
                "WREXTRA",
                "WRCC",
                "WRCAT",
                "WRPCTCP",
                "WRPRUNT",
                "WRCUST1",
                "WRCUST2",
                "WRCUST3",
                "WRCUST4",
                "WRSTMP",
                "WRDSTMP",
                "WRTSTMP",
                "WRRWID",
                "WRRWVR",
            };
        }

        /// <summary>
        /// GetKeyFields. This method was created to support DIly secondary keys. This method returns a string IEnumerable that states unmanaged key fields
        /// required for the requested key.  This allows different field values to be used although this method should always provide values for the
        /// primary key indexed 0. Defaults are provided for secondaries with key num values starting at 10.
        /// </summary>
        /// <param name="keyNum"></param>
        /// <returns></returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // A new list is built on every call, so callers may change the result without
            // affecting later calls.
            var ret = new List<string>();
            switch (keyNum)
            {
                // Key number 0 is the primary key and must always be handled. The other numbers
                // match the secondary keys of the underlying table and cannot be renumbered here
                // alone.
                case 0: // Primary
                    ret.Add("WRID");
                    break;
                case 16:
                    ret.Add("WRFRID");
                    break;
                // Composite key: the field report index first, then the activity index, so rows
                // sort by report and then by activity. Swapping the order changes which key is
                // described.
                case 30:
                    ret.Add("WRFRID");
                    ret.Add("WRID");
                    break;
                case 54:  // Row_ID
                    ret.Add("WRRWID");
                    break;
                case 55:  // Row_Version
                    ret.Add("WRRWVR");
                    break;
                // Any key number not listed throws, so a new secondary key needs its own case here
                // before it can be requested.
                default:
                    throw new NotImplementedException();
            }

            return ret;
        }
        #endregion

        #region IDataMapper implementation
        /// <summary>
        /// SetField.  This method is used to set property values on the entity. Note the use of the Round method on the AcctgMath class when loading decimal
        /// fields - this rounding is intentional. DIly does not round decimal numbers when they are retrieved from the underlying database which actually
        /// allows for higher percision values. For this reason, all decimal fields going to and from the old system should use the AcctgMath.Round method
        /// which will round the value to the correct number of decimal places based on the mask for that field in the old system.
        /// </summary>
        /// <param name="dataObject"></param>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null or differently typed object is ignored with no error, and so is an unknown
            // field name, because the switch has no default.
            var entity = dataObject as PJFRWorkActivities;
            if (entity != null)
            {
                // Set only in the rounded numeric cases below; it is the decimal place count from
                // that field's definition.
                var numPlaces = 0;
                switch (fieldName)
                {
                    case "WRID":
                        // Unboxing requires the value to be a boxed double. A DBNull, or any other
                        // numeric type, throws InvalidCastException.
                        entity.Wrk_Activity_Index = (double)value;
                        break;
                    case "WRFRID":
                        entity.Field_Report_Index = (double)value;
                        break;
                    case "WRSTDT":
                        // Only the date columns test for DBNull. Strings, doubles and the Boolean
                        // column are cast directly and throw on DBNull.
                        entity.Start_Date = value is DBNull ? null : (DateTime?)value;
                        break;
                    case "WRENDDT":
                        entity.End_Date = value is DBNull ? null : (DateTime?)value;
                        break;
                    case "WRDESC":
                        entity.Description = (String)value;
                        break;
                    case "WREXTRA":
                        entity.Extra = (String)value;
                        break;
                    case "WRCC":
                        entity.Cost_Code = (String)value;
                        break;
                    case "WRCAT":
                        entity.Category = (String)value;
                        break;
                    case "WRPCTCP":
                        // The definition is looked up by property name (WRPCTCP becomes
                        // Percent_Complete), not by column name. A column with no entry in
                        // ReverseFieldMappings throws KeyNotFoundException here.
                        numPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        // The loaded value is rounded to the field's own decimal places. For
                        // example, with 2 places, 12.345678 is stored as 12.35, or as 12.34 if
                        // AcctgMath.Round rounds half to even on a tie.
                        entity.Percent_Complete = AcctgMath.Round((double)value, numPlaces);
                        break;
                    case "WRPRUNT":
                        numPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Production_Units_in_Place = AcctgMath.Round((double)value, numPlaces);
                        break;
                    case "WRCUST1":
                        entity.FR_WAP_UD_Txt = (String)value;
                        break;
                    case "WRCUST2":
                        entity.FR_WAP_UD_Dt = value is DBNull ? null : (DateTime?)value;
                        break;
                    case "WRCUST3":
                        // The Boolean cast also throws on DBNull, so this column must always hold
                        // a value.
                        entity.FR_WAP_UD_Chk = (Boolean)value;
                        break;
                    case "WRCUST4":
                        numPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.FR_WAP_UD_Num = AcctgMath.Round((double)value, numPlaces);
                        break;
                    case "WRSTMP":
                        entity.Operator_Stamp = (String)value;
                        break;
                    case "WRDSTMP":
                        // The date and time of DateTimeStamp arrive as separate columns. This case
                        // replaces only the year, month and day and keeps the current hour, minute
                        // and second, so the two columns can be applied in either order.
                        var dtVal = (DateTime)value;
                        // Any fraction of a second already on DateTimeStamp is dropped, because
                        // the constructor used has no millisecond argument.
                        entity.DateTimeStamp = new System.DateTime(dtVal.Year, dtVal.Month, dtVal.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "WRTSTMP":
                        // The counterpart of WRDSTMP: only the hour, minute and second come from
                        // this value, and the date part already on the entity is kept.
                        var timeVal = (DateTime)value;
                        entity.DateTimeStamp = new System.DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, timeVal.Hour, timeVal.Minute, timeVal.Second);
                        break;
                    case "WRRWID":
                        entity.Row_ID = (String)value;
                        break;
                    case "WRRWVR":
                        entity.Row_Version = (String)value;
                        break;
                }
            }
        }

        /// <summary>
        /// GetField.  This method is used to get property values from the entity used by the underlying SData API data provider to build
        /// request queries.
        /// </summary>
        /// <param name="dataObject"></param>
        /// <param name="fieldName"></param>
        public object GetField(object dataObject, string fieldName)
        {
            // A null or wrong-typed object, or an unknown field name, returns null instead of
            // throwing.
            var entity = dataObject as PJFRWorkActivities;
            object value = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "WRID":
                        value = entity.Wrk_Activity_Index;
                        break;
                    case "WRFRID":
                        value = entity.Field_Report_Index;
                        break;
                    case "WRSTDT":
                        // Nullable dates with no value are returned as null, not as DBNull.
                        value = entity.Start_Date;
                        break;
                    case "WRENDDT":
                        value = entity.End_Date;
                        break;
                    case "WRDESC":
                        value = entity.Description;
                        break;
                    case "WREXTRA":
                        value = entity.Extra;
                        break;
                    case "WRCC":
                        value = entity.Cost_Code;
                        break;
                    case "WRCAT":
                        value = entity.Category;
                        break;
                    case "WRPCTCP":
                        // Returned as stored. The value was already rounded on load, but any
                        // change made to it since then is not rounded again here.
                        value = entity.Percent_Complete;
                        break;
                    case "WRPRUNT":
                        value = entity.Production_Units_in_Place;
                        break;
                    case "WRCUST1":
                        value = entity.FR_WAP_UD_Txt;
                        break;
                    case "WRCUST2":
                        value = entity.FR_WAP_UD_Dt;
                        break;
                    case "WRCUST3":
                        value = entity.FR_WAP_UD_Chk;
                        break;
                    case "WRCUST4":
                        value = entity.FR_WAP_UD_Num;
                        break;
                    case "WRSTMP":
                        value = entity.Operator_Stamp;
                        break;
                    case "WRDSTMP":
                        // WRDSTMP and WRTSTMP both return the full DateTimeStamp. The caller is
                        // left to take the date or the time part it needs.
                        value = entity.DateTimeStamp;
                        break;
                    case "WRTSTMP":
                        value = entity.DateTimeStamp;
                        break;
                    case "WRRWID":
                        value = entity.Row_ID;
                        break;
                    case "WRRWVR":
                        value = entity.Row_Version;
                        break;
                }
            }
            return value;
        }


        /// <summary>
        /// GetFieldMapping. Provides access to the field mapping technique used by the CRE.DataBusiness.Infrastructure.BaseCustomFieldMappingWorker. Note that
        /// this method is only used when this class is used as the Translation IDataMapper for this entity which is optional.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public string GetFieldMapping(string propertyName)
        {
            // A null property name would make the dictionary lookup throw, so it is rejected here
            // with the parameter named.
            if (propertyName == null) throw new ArgumentNullException("propertyName");
            string mapping;
            // An unmapped property returns null instead of throwing. The keys compare
            // case-sensitively, so "start_date" finds nothing.
            FieldMappings.TryGetValue(propertyName, out mapping);
            return mapping;
        }
        #endregion
    }
}
