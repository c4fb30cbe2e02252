using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// This class is automatically generated based on table PJFRWSC by DMSkeletonGenerator. Modifications should be made by the developer.
    /// </summary>
    public class PJFRWeatherSiteConditionsDataMapper : DataMapperNotesAndAttachmentsBase<PJFRWeatherSiteConditions, PJFRWeatherSiteConditionsKey>, IEnhancedDataMapper, IDataMapper
    {
        /// <summary>
        /// Called with property names, as mapped by ReverseFieldMappings. SetField uses the field
        /// definition it returns for the decimal place count when rounding Precipitation,
        /// Temperature and the user-defined number.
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
            {"FR_Weather_Index", "WTID"},
            {"Field_Report_Index", "WTFRID"},
            {"From_Time", "WTFRTIM"},
            {"To_Time", "WTTOTIM"},
            {"FR_Weather", "WTWTHR"},
            {"Precipitation", "WTPRCPT"},
            {"Precipitation_UOM", "WTPRUOM"},
            {"FR_Humidity", "WTHMDTY"},
            {"FR_Wind", "WTWIND"},
            {"FR_Sky", "WTSKY"},
            {"Temperature", "WTTMP"},
            {"Temperature_UOM", "WTTMUOM"},
            {"FR_Ground_Cond", "WTGDCDN"},
            {"FR_WSC_UD_Txt", "WTCUST1"},
            {"FR_WSC_UD_Dt", "WTCUST2"},
            {"FR_WSC_UD_Chk", "WTCUST3"},
            {"FR_WSC_UD_Num", "WTCUST4"},
            {"Operator_Stamp", "WTSTMP"},
            {"Row_ID", "WTRWID"},
            {"Row_Version", "WTRWVR"},
        };

        /// <summary>
        /// Provides field name to field map reverse mappings, dictionary key is tsTable FieldName and dictionary value is [EntityName/DtoName].[Property]. Required for CRE.Module.PJ_AccountingService.
        /// To populate this collection, override the FieldMapping or ReverseFieldMapping dictionaries, or override the GetFieldMapping method if using this class to act
        /// as a Translation IDataMapper. For modified DataMappers, you can use the FieldMap attribute on the entity class properties which provides ReverseFieldMap OnMap
        /// and Map features.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"WTID", "FR_Weather_Index"},
            {"WTFRID", "Field_Report_Index"},
            {"WTFRTIM", "From_Time"},
            {"WTTOTIM", "To_Time"},
            {"WTWTHR", "FR_Weather"},
            {"WTPRCPT", "Precipitation"},
            {"WTPRUOM", "Precipitation_UOM"},
            {"WTHMDTY", "FR_Humidity"},
            {"WTWIND", "FR_Wind"},
            {"WTSKY", "FR_Sky"},
            {"WTTMP", "Temperature"},
            {"WTTMUOM", "Temperature_UOM"},
            {"WTGDCDN", "FR_Ground_Cond"},
            {"WTCUST1", "FR_WSC_UD_Txt"},
            {"WTCUST2", "FR_WSC_UD_Dt"},
            {"WTCUST3", "FR_WSC_UD_Chk"},
            {"WTCUST4", "FR_WSC_UD_Num"},
            {"WTSTMP", "Operator_Stamp"},
            {"WTRWID", "Row_ID"},
            {"WTRWVR", "Row_Version"},
        };

        /// <summary>
        /// Data mapper constructor.  Modify based on your requirements. Currently requires only the field def collection.
        /// </summary>
        /// <param name="getFieldDefDelegate"></param>
        public PJFRWeatherSiteConditionsDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            // Not checked for null, so a null delegate fails only when the first rounded numeric
            // column is loaded.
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
            // Only INotifyLoadData implementers receive the callback. Null and other types are
            // passed over with no error.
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
            // Mirrors BeginLoadData, and is skipped for any object that does not implement
            // INotifyLoadData.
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
            // WTDSTMP and WTTSTMP are loaded and read here but have no entry in FieldMappings or
            // ReverseFieldMappings. Both columns map onto the single DateTimeStamp property, so
            // they have no property name of their own.
            return new List<string>
            {
                "WTID",
                "WTFRID",
                "WTFRTIM",
                "WTTOTIM",
                "WTWTHR",
                "WTPRCPT",
                "WTPRUOM",
                "WTHMDTY",
                "WTWIND",
                "WTSKY",
                "WTTMP",
                "WTTMUOM",
                "WTGDCDN",
                "WTCUST1",
                "WTCUST2",
                "WTCUST3",
                "WTCUST4",
                "WTSTMP",
                "WTDSTMP",
                "WTTSTMP",
                "WTRWID",
                "WTRWVR",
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
            // A new list is returned on each call, so callers may change it safely.
            var ret = new List<string>();
            switch (keyNum)
            {
                // Key 0 is the primary key and must always be supported. The other numbers belong
                // to this table's secondary keys, which differ from the work activity table's
                // numbers (15, 29, 52, 53 here against 16, 30, 54, 55 there).
                case 0: // Primary
                    ret.Add("WTID");
                    break;
                case 15:
                    ret.Add("WTFRID");
                    break;
                // Composite key with field order report index and then weather index. The order
                // defines the key, so it must not be rearranged.
                case 29:
                    ret.Add("WTFRID");
                    ret.Add("WTID");
                    break;
                case 52:  // Row_ID
                    ret.Add("WTRWID");
                    break;
                case 53:  // Row_Version
                    ret.Add("WTRWVR");
                    break;
                default:
                    // An unlisted key number throws, so every secondary key the caller may request
                    // needs a case here.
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
            // Anything that is not this entity type is ignored silently, and so is an unrecognised
            // field name, because the switch has no default.
            var entity = dataObject as PJFRWeatherSiteConditions;
            if (entity != null)
            {
                var numPlaces = 0;
                switch (fieldName)
                {
                    case "WTID":
                        // The value must be a boxed double. DBNull, or a boxed integer or decimal,
                        // throws InvalidCastException.
                        entity.FR_Weather_Index = (double)value;
                        break;
                    case "WTFRID":
                        entity.Field_Report_Index = (double)value;
                        break;
                    case "WTFRTIM":
                        // The from and to times are stored as strings, unlike the DateTime
                        // columns, so they are never parsed or validated here. A DBNull value
                        // makes this cast throw.
                        entity.From_Time = (String)value;
                        break;
                    case "WTTOTIM":
                        entity.To_Time = (String)value;
                        break;
                    case "WTWTHR":
                        entity.FR_Weather = (String)value;
                        break;
                    case "WTPRCPT":
                        // The field definition is looked up by property name (WTPRCPT becomes
                        // Precipitation). A column missing from ReverseFieldMappings throws
                        // KeyNotFoundException.
                        numPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        // Rounded to the field's decimal places on load. For example, with 1
                        // place, 0.4499 becomes 0.4.
                        entity.Precipitation = AcctgMath.Round((double)value, numPlaces);
                        break;
                    case "WTPRUOM":
                        entity.Precipitation_UOM = (String)value;
                        break;
                    case "WTHMDTY":
                        entity.FR_Humidity = (String)value;
                        break;
                    case "WTWIND":
                        entity.FR_Wind = (String)value;
                        break;
                    case "WTSKY":
                        entity.FR_Sky = (String)value;
                        break;
                    case "WTTMP":
                        numPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        // The temperature is rounded the same way. With 0 places, 71.6 becomes 72.
                        // The unit is held separately in Temperature_UOM and is not converted
                        // here.
                        entity.Temperature = AcctgMath.Round((double)value, numPlaces);
                        break;
                    case "WTTMUOM":
                        entity.Temperature_UOM = (String)value;
                        break;
                    case "WTGDCDN":
                        entity.FR_Ground_Cond = (String)value;
                        break;
                    case "WTCUST1":
                        entity.FR_WSC_UD_Txt = (String)value;
                        break;
                    case "WTCUST2":
                        // WTCUST2 is the only column here that tests for DBNull. The others are
                        // cast directly and throw on DBNull.
                        entity.FR_WSC_UD_Dt = value is DBNull ? null : (DateTime?)value;
                        break;
                    case "WTCUST3":
                        // Throws on DBNull, so this column needs a stored true or false.
                        entity.FR_WSC_UD_Chk = (Boolean)value;
                        break;
                    case "WTCUST4":
                        numPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.FR_WSC_UD_Num = AcctgMath.Round((double)value, numPlaces);
                        break;
                    case "WTSTMP":
                        entity.Operator_Stamp = (String)value;
                        break;
                    case "WTDSTMP":
                        // Date half of the split timestamp. Only the year, month and day change,
                        // and the existing time of day is kept, so the date and time columns may
                        // arrive in either order.
                        var dtVal = (DateTime)value;
                        // The rebuilt DateTimeStamp has whole seconds only. Any milliseconds it
                        // held before are lost.
                        entity.DateTimeStamp = new System.DateTime(dtVal.Year, dtVal.Month, dtVal.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "WTTSTMP":
                        // Time half of the split timestamp. It sets the hour, minute and second
                        // and leaves the date already on the entity unchanged.
                        var timeVal = (DateTime)value;
                        entity.DateTimeStamp = new System.DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, timeVal.Hour, timeVal.Minute, timeVal.Second);
                        break;
                    case "WTRWID":
                        entity.Row_ID = (String)value;
                        break;
                    case "WTRWVR":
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
            // Returns null for a null or other-typed object and for unknown field names. It does
            // not throw.
            var entity = dataObject as PJFRWeatherSiteConditions;
            object value = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "WTID":
                        value = entity.FR_Weather_Index;
                        break;
                    case "WTFRID":
                        value = entity.Field_Report_Index;
                        break;
                    case "WTFRTIM":
                        value = entity.From_Time;
                        break;
                    case "WTTOTIM":
                        value = entity.To_Time;
                        break;
                    case "WTWTHR":
                        value = entity.FR_Weather;
                        break;
                    case "WTPRCPT":
                        // Returns the property as currently held. Rounding happens only in
                        // SetField, so a value changed since loading comes back unrounded.
                        value = entity.Precipitation;
                        break;
                    case "WTPRUOM":
                        value = entity.Precipitation_UOM;
                        break;
                    case "WTHMDTY":
                        value = entity.FR_Humidity;
                        break;
                    case "WTWIND":
                        value = entity.FR_Wind;
                        break;
                    case "WTSKY":
                        value = entity.FR_Sky;
                        break;
                    case "WTTMP":
                        value = entity.Temperature;
                        break;
                    case "WTTMUOM":
                        value = entity.Temperature_UOM;
                        break;
                    case "WTGDCDN":
                        value = entity.FR_Ground_Cond;
                        break;
                    case "WTCUST1":
                        value = entity.FR_WSC_UD_Txt;
                        break;
                    case "WTCUST2":
                        value = entity.FR_WSC_UD_Dt;
                        break;
                    case "WTCUST3":
                        value = entity.FR_WSC_UD_Chk;
                        break;
                    case "WTCUST4":
                        value = entity.FR_WSC_UD_Num;
                        break;
                    case "WTSTMP":
                        value = entity.Operator_Stamp;
                        break;
                    case "WTDSTMP":
                        // Both the date and time stamp columns yield the same full DateTimeStamp,
                        // and splitting it is left to the consumer.
                        value = entity.DateTimeStamp;
                        break;
                    case "WTTSTMP":
                        value = entity.DateTimeStamp;
                        break;
                    case "WTRWID":
                        value = entity.Row_ID;
                        break;
                    case "WTRWVR":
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
            // A null name is rejected up front, because the Dictionary lookup would otherwise
            // throw with a less useful message.
            if (propertyName == null) throw new ArgumentNullException("propertyName");
            string mapping;
            // Returns null for an unmapped property name. Matching is case-sensitive.
            FieldMappings.TryGetValue(propertyName, out mapping);
            return mapping;
        }
        #endregion
    }
}
