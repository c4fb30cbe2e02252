namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System;
    using System.Collections.Generic;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore;

    /// <summary>
    /// Provides the mechanism for reading/writing to/from the underlying Data Access Layer
    /// </summary>
    public class EQMCostCodeMemoDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Gets the mapping from property names to database field names.
        /// </summary> 
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            { "Equipment", "CCEQUIP" }, 
            { "Cost_Code", "CCCODE" }, 
            { "Description", "CCDESC" }, 
            { "Unit_Description", "CUDESCC" }, 
            { "Memo_Cost", "CCTOJOB" }, 
            { "Auto_Cost", "CCAUTO" }, 
            { "Auto_Cost_Frequency", "CCFREQ" }, 
            { "Auto_Cost_Limit_Amount", "CCLAMT" }, 
            { "Auto_Cost_Limit_Week", "CCLPER" }, 
            { "Cost_Type", "CCTYPEC" }, 
            { "Week_To_Date_Units", "CPTDUNT" }, 
            { "Week_To_Date_Amount", "CPTDAMT" }, 
            { "Next_Week_Units", "CNPUNIT" }, 
            { "Next_Week_Amount", "CNPAMT" }, 
            { "Est_Oper_Cost_MTD_Unts", "CEMTDUN" }, 
            { "Est_Oper_Cost_MTD_Amt", "CEMTDAM" }, 
            { "Month_To_Date_Units", "CMTDUNT" }, 
            { "Month_To_Date_Amount", "CMTDAMT" }, 
            { "Next_Month_Units", "CNMUNT" }, 
            { "Next_Month_Amount", "CNMAMT" }, 
            { "Est_Oper_Cost_YTD_Unts", "CEYTDUN" }, 
            { "Est_Oper_Cost_YTD_Amt", "CEYTDAM" }, 
            { "Year_To_Date_Units", "CYTDUNT" }, 
            { "Year_To_Date_Amount", "CYTDAMT" }, 
            { "Next_Year_Units", "CNYUNIT" }, 
            { "Next_Year_Amount", "CNYAMT" }, 
            { "Est_Oper_Cost_LTD_Unts", "CELTDUN" }, 
            { "Est_Oper_Cost_LTD_Amt", "CELTDAM" }, 
            { "Life_To_Date_Units", "CLTDUNT" }, 
            { "Life_To_Date_Amount", "CLTDAMT" }, 
            { "Last_Update_Date", "CLUDATE" }, 
            { "Operator_Stamp", "COSTAMP" }, 
            { "Row_ID", "CRWID" }, 
            { "Row_Version", "CRWVR" }
        };

        /// <summary>
        /// Gets the reverse mapping from database field names to property names. Used for error message lookup.
        /// </summary> 
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
        {
            { "CCEQUIP", "Equipment" }, 
            { "CCCODE", "Cost_Code" }, 
            { "CCDESC", "Description" }, 
            { "CUDESCC", "Unit_Description" }, 
            { "CCTOJOB", "Memo_Cost" }, 
            { "CCAUTO", "Auto_Cost" }, 
            { "CCFREQ", "Auto_Cost_Frequency" }, 
            { "CCLAMT", "Auto_Cost_Limit_Amount" }, 
            { "CCLPER", "Auto_Cost_Limit_Week" }, 
            { "CCTYPEC", "Cost_Type" }, 
            { "CPTDUNT", "Week_To_Date_Units" }, 
            { "CPTDAMT", "Week_To_Date_Amount" }, 
            { "CNPUNIT", "Next_Week_Units" }, 
            { "CNPAMT", "Next_Week_Amount" }, 
            { "CEMTDUN", "Est_Oper_Cost_MTD_Unts" }, 
            { "CEMTDAM", "Est_Oper_Cost_MTD_Amt" }, 
            { "CMTDUNT", "Month_To_Date_Units" }, 
            { "CMTDAMT", "Month_To_Date_Amount" }, 
            { "CNMUNT", "Next_Month_Units" }, 
            { "CNMAMT", "Next_Month_Amount" }, 
            { "CEYTDUN", "Est_Oper_Cost_YTD_Unts" }, 
            { "CEYTDAM", "Est_Oper_Cost_YTD_Amt" }, 
            { "CYTDUNT", "Year_To_Date_Units" }, 
            { "CYTDAMT", "Year_To_Date_Amount" }, 
            { "CNYUNIT", "Next_Year_Units" }, 
            { "CNYAMT", "Next_Year_Amount" }, 
            { "CELTDUN", "Est_Oper_Cost_LTD_Unts" }, 
            { "CELTDAM", "Est_Oper_Cost_LTD_Amt" }, 
            { "CLTDUNT", "Life_To_Date_Units" }, 
            { "CLTDAMT", "Life_To_Date_Amount" }, 
            { "CLUDATE", "Last_Update_Date" }, 
            { "COSTAMP", "Operator_Stamp" }, 
            { "CRWID", "Row_ID" }, 
            { "CRWVR", "Row_Version" }
        };

        /// <summary>
        /// Called from SetField once for every rounded numeric column, each time that column is
        /// read. It must return a non-null FieldDef for each property name it is given, or SetField
        /// throws a NullReferenceException.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Initializes a new instance of the <see cref="EQMCostCodeMemoDataMapper" /> class.
        /// </summary>
        /// <param name="getFieldDefDelegate">Delegate function used to obtain a specific set of field attributes, such as
        /// the number of decimal places defined for the field through DLM, from the active metadata repository</param> 
        public EQMCostCodeMemoDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            // The delegate is stored without a null check. A null delegate only fails later, when
            // the first rounded numeric column is unmarshaled.
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Indicates that the unmarshalling logic is beginning to call SetField for each field.
        /// </summary>
        /// <param name="dataObject">the target object being unmarshaled into</param> 
        public void BeginLoadData(object dataObject)
        {
            // The load notifications are optional. Objects that do not implement INotifyLoadData
            // are skipped without error, so any type can be passed here.
            var notifyLoadDataEntity = dataObject as INotifyLoadData;
            if (notifyLoadDataEntity != null)
            {
                // This marks the start of a sequence of SetField calls. EndLoadData is expected
                // after the last field, so the object can hold back its own reactions until the
                // whole record is loaded.
                notifyLoadDataEntity.BeginLoadData();
            }
        }

        /// <summary>
        /// Indicates that the unmarshalling logic has completed calling SetField for each field.
        /// </summary>
        /// <param name="dataObject">the target object being unmarshaled into</param> 
        public void EndLoadData(object dataObject)
        {
            // This mirrors BeginLoadData: it does nothing for objects that do not implement
            // INotifyLoadData.
            var notifyLoadDataEntity = dataObject as INotifyLoadData;
            if (notifyLoadDataEntity != null)
            {
                notifyLoadDataEntity.EndLoadData();
            }
        }

        /// <summary>
        /// Returns the complete list of fields supported by this mapper.
        /// </summary>
        /// <returns>An enumerable list of strings representing the fields.</returns>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on every call, so callers may change it freely. CDSTAMP and
            // CTSTAMP are listed here but appear in neither mapping dictionary. Both feed the
            // single DateTimeStamp property instead of a property of their own.
            return new List<string>()
            {
                "CCEQUIP",
                "CCCODE",
                "CCDESC",
                "CUDESCC",
                "CCTOJOB",
                "CCAUTO",
                "CCFREQ",
                "CCLAMT",
                "CCLPER",
                "CCTYPEC",
                "CPTDUNT",
                "CPTDAMT",
                "CNPUNIT",
                "CNPAMT",
                "CEMTDUN",
                "CEMTDAM",
                "CMTDUNT",
                "CMTDAMT",
                "CNMUNT",
                "CNMAMT",
                "CEYTDUN",
                "CEYTDAM",
                "CYTDUNT",
                "CYTDAMT",
                "CNYUNIT",
                "CNYAMT",
                "CELTDUN",
                "CELTDAM",
                "CLTDUNT",
                "CLTDAMT",
                "CLUDATE",
                "COSTAMP",
                "CDSTAMP",
                "CTSTAMP",
                "CRWID",
                "CRWVR"
            };
        }

        /// <summary>
        /// Returns the complete list of key fields supported by this mapper for a given key number.
        /// </summary>   
        /// <returns>An enumerable list of strings representing the key field names.</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // A new list is built per call, so the returned key fields are never shared between
            // callers.
            List<string> fields = new List<string>();

            switch (keyNum)
            {
                // Key 0 is a two-column key. Its order, equipment first and then cost code, is the
                // order callers receive.
                case 0:
                    fields.Add("CCEQUIP");
                    fields.Add("CCCODE");
                    break;
                // Keys 10 and 11 each consist of one row column.
                case 10:
                    fields.Add("CRWID");
                    break;
                case 11:
                    fields.Add("CRWVR");
                    break;
                // Any key number other than 0, 10 or 11 throws rather than returning an empty
                // list. Callers cannot probe for keys by checking for an empty result.
                default:
                    throw new NotImplementedException();
            }

            return fields;
        }

        /// <summary>
        /// Sets the specified field on the provided data object.
        /// </summary>
        /// <param name="dataObject">a data object.</param>         
        /// <param name="fieldName">the field name to set.</param>        
        /// <param name="value">the value to set for the specified field.</param> 
        public void SetField(object dataObject, string fieldName, object value)
        {
            var entity = dataObject as EQMCostCodeMemo;
            // Only the rounded numeric cases assign this value. It is always overwritten before
            // use, so the 0 starting value never reaches a rounding call.
            int precision = 0;

            // A data object of any other type is ignored silently, and nothing is set.
            if (entity != null)
            {
                // Field names that match no case fall through without effect or error.
                switch (fieldName)
                {
                    case "CCEQUIP":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Equipment
                        entity.Equipment = (string)value;
                        break;
                    case "CCCODE":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Cost_Code
                        entity.Cost_Code = (string)value;
                        break;
                    case "CCDESC":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Description
                        entity.Description = (string)value;
                        break;
                    case "CUDESCC":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Unit_Description
                        entity.Unit_Description = (string)value;
                        break;
                    // The casts in this switch are unboxing casts. The value must be boxed as
                    // exactly the target type; for example, a boxed int in a short field throws
                    // InvalidCastException. Only CLUDATE handles DBNull. A DBNull in any other
                    // column throws.
                    case "CCTOJOB":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Memo_Cost
                        entity.Memo_Cost = (bool)value;
                        break;
                    case "CCAUTO":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Auto_Cost
                        entity.Auto_Cost = (bool)value;
                        break;
                    case "CCFREQ":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Auto_Cost_Frequency
                        entity.Auto_Cost_Frequency = (short)value;
                        break;
                    // The precision is looked up by property name, not column name. It goes
                    // through ReverseFieldMappings, so every rounded column must have an entry
                    // there, or the indexer throws KeyNotFoundException.
                    case "CCLAMT":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Auto_Cost_Limit_Amount
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        // The stored value is rounded to the field's configured decimal places on
                        // every load. For example, with 2 places a raw 3.14159 is held as 3.14, so
                        // the object never carries more precision than the field defines.
                        entity.Auto_Cost_Limit_Amount = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CCLPER":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Auto_Cost_Limit_Week
                        entity.Auto_Cost_Limit_Week = (short)value;
                        break;
                    case "CCTYPEC":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Cost_Type
                        entity.Cost_Type = (string)value;
                        break;
                    // The units and amount columns below repeat the same pattern: look up the
                    // decimal places for the mapped property, then round the unboxed double.
                    case "CPTDUNT":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Week_To_Date_Units
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Week_To_Date_Units = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CPTDAMT":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Week_To_Date_Amount
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Week_To_Date_Amount = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CNPUNIT":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Next_Week_Units
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Next_Week_Units = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CNPAMT":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Next_Week_Amount
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Next_Week_Amount = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CEMTDUN":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Est_Oper_Cost_MTD_Unts
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Est_Oper_Cost_MTD_Unts = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CEMTDAM":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Est_Oper_Cost_MTD_Amt
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Est_Oper_Cost_MTD_Amt = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CMTDUNT":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Month_To_Date_Units
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Month_To_Date_Units = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CMTDAMT":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Month_To_Date_Amount
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Month_To_Date_Amount = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CNMUNT":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Next_Month_Units
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Next_Month_Units = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CNMAMT":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Next_Month_Amount
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Next_Month_Amount = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CEYTDUN":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Est_Oper_Cost_YTD_Unts
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Est_Oper_Cost_YTD_Unts = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CEYTDAM":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Est_Oper_Cost_YTD_Amt
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Est_Oper_Cost_YTD_Amt = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CYTDUNT":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Year_To_Date_Units
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Year_To_Date_Units = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CYTDAMT":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Year_To_Date_Amount
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Year_To_Date_Amount = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CNYUNIT":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Next_Year_Units
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Next_Year_Units = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CNYAMT":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Next_Year_Amount
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Next_Year_Amount = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CELTDUN":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Est_Oper_Cost_LTD_Unts
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Est_Oper_Cost_LTD_Unts = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CELTDAM":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Est_Oper_Cost_LTD_Amt
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Est_Oper_Cost_LTD_Amt = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CLTDUNT":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Life_To_Date_Units
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Life_To_Date_Units = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CLTDAMT":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Life_To_Date_Amount
                        precision =
                            _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Life_To_Date_Amount = AcctgMath.Round((Double)value, precision);
                        break;
                    case "CLUDATE":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Last_Update_Date
                        if (value is DBNull)
                        {
                            // A database null becomes an empty nullable date. Without this branch,
                            // the cast below would throw InvalidCastException for DBNull.
                            entity.Last_Update_Date = default(DateTime?);
                            break;
                        }

                        // This cast accepts a boxed DateTime and also a null reference, which
                        // gives an empty value.
                        entity.Last_Update_Date = (DateTime?)value;
                        break;
                    case "COSTAMP":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Operator_Stamp
                        entity.Operator_Stamp = (string)value;
                        break;
                    // CDSTAMP and CTSTAMP together build one DateTimeStamp. This case takes only
                    // the date part and keeps the hour, minute and second already held.
                    case "CDSTAMP":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, DateTimeStamp
                        var dtCDSTAMP = (DateTime)value;
                        // Because each half keeps the other half, the result is the same whichever
                        // of CDSTAMP and CTSTAMP arrives first. Any milliseconds already held are
                        // dropped, because this constructor has no millisecond argument.
                        entity.DateTimeStamp = new DateTime(
                            dtCDSTAMP.Year,
                            dtCDSTAMP.Month,
                            dtCDSTAMP.Day,
                            entity.DateTimeStamp.Hour,
                            entity.DateTimeStamp.Minute,
                            entity.DateTimeStamp.Second);
                        break;
                    // This case takes only the time part, to the second, and keeps the date
                    // already held. Fractions of a second in the stored value are discarded.
                    case "CTSTAMP":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, DateTimeStamp
                        var dtCTSTAMP = (DateTime)value;
                        // If CTSTAMP is loaded before CDSTAMP, the date here is whatever
                        // DateTimeStamp held before, until CDSTAMP replaces it.
                        entity.DateTimeStamp = new DateTime(
                            entity.DateTimeStamp.Year,
                            entity.DateTimeStamp.Month,
                            entity.DateTimeStamp.Day,
                            dtCTSTAMP.Hour,
                            dtCTSTAMP.Minute,
                            dtCTSTAMP.Second);
                        break;
                    case "CRWID":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Row_ID
                        entity.Row_ID = (string)value;
                        break;
                    case "CRWVR":
                        // unmarshaling, mapping from DatabaseFieldName to SystemName, Row_Version
                        entity.Row_Version = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the specified field value from the provided data object.
        /// </summary>
        /// <param name="dataObject">a data object.</param>         
        /// <param name="fieldName">the field name to get.</param>        
        /// <returns>The value of the field</returns>
        public object GetField(object dataObject, string fieldName)
        {
            // For an object of another type, or a field name with no case, null is returned.
            // Callers cannot tell that apart from a property that really is null.
            var entity = dataObject as EQMCostCodeMemo;
            object value = null;

            if (entity != null)
            {
                // Values are returned as stored on the object, without the rounding that SetField
                // applies on the way in.
                switch (fieldName)
                {
                    case "CCEQUIP":
                        // marshaling, mapping from SystemName, Equipment, to DatabaseFieldName
                        value = entity.Equipment;

                        break;
                    case "CCCODE":
                        // marshaling, mapping from SystemName, Cost_Code, to DatabaseFieldName
                        value = entity.Cost_Code;

                        break;
                    case "CCDESC":
                        // marshaling, mapping from SystemName, Description, to DatabaseFieldName
                        value = entity.Description;

                        break;
                    case "CUDESCC":
                        // marshaling, mapping from SystemName, Unit_Description, to DatabaseFieldName
                        value = entity.Unit_Description;

                        break;
                    case "CCTOJOB":
                        // marshaling, mapping from SystemName, Memo_Cost, to DatabaseFieldName
                        value = entity.Memo_Cost;

                        break;
                    case "CCAUTO":
                        // marshaling, mapping from SystemName, Auto_Cost, to DatabaseFieldName
                        value = entity.Auto_Cost;

                        break;
                    case "CCFREQ":
                        // marshaling, mapping from SystemName, Auto_Cost_Frequency, to DatabaseFieldName
                        value = entity.Auto_Cost_Frequency;

                        break;
                    case "CCLAMT":
                        // marshaling, mapping from SystemName, Auto_Cost_Limit_Amount, to DatabaseFieldName
                        value = entity.Auto_Cost_Limit_Amount;

                        break;
                    case "CCLPER":
                        // marshaling, mapping from SystemName, Auto_Cost_Limit_Week, to DatabaseFieldName
                        value = entity.Auto_Cost_Limit_Week;

                        break;
                    case "CCTYPEC":
                        // marshaling, mapping from SystemName, Cost_Type, to DatabaseFieldName
                        value = entity.Cost_Type;

                        break;
                    case "CPTDUNT":
                        // marshaling, mapping from SystemName, Week_To_Date_Units, to DatabaseFieldName
                        value = entity.Week_To_Date_Units;

                        break;
                    case "CPTDAMT":
                        // marshaling, mapping from SystemName, Week_To_Date_Amount, to DatabaseFieldName
                        value = entity.Week_To_Date_Amount;

                        break;
                    case "CNPUNIT":
                        // marshaling, mapping from SystemName, Next_Week_Units, to DatabaseFieldName
                        value = entity.Next_Week_Units;

                        break;
                    case "CNPAMT":
                        // marshaling, mapping from SystemName, Next_Week_Amount, to DatabaseFieldName
                        value = entity.Next_Week_Amount;

                        break;
                    case "CEMTDUN":
                        // marshaling, mapping from SystemName, Est_Oper_Cost_MTD_Unts, to DatabaseFieldName
                        value = entity.Est_Oper_Cost_MTD_Unts;

                        break;
                    case "CEMTDAM":
                        // marshaling, mapping from SystemName, Est_Oper_Cost_MTD_Amt, to DatabaseFieldName
                        value = entity.Est_Oper_Cost_MTD_Amt;

                        break;
                    case "CMTDUNT":
                        // marshaling, mapping from SystemName, Month_To_Date_Units, to DatabaseFieldName
                        value = entity.Month_To_Date_Units;

                        break;
                    case "CMTDAMT":
                        // marshaling, mapping from SystemName, Month_To_Date_Amount, to DatabaseFieldName
                        value = entity.Month_To_Date_Amount;

                        break;
                    case "CNMUNT":
                        // marshaling, mapping from SystemName, Next_Month_Units, to DatabaseFieldName
                        value = entity.Next_Month_Units;

                        break;
                    case "CNMAMT":
                        // marshaling, mapping from SystemName, Next_Month_Amount, to DatabaseFieldName
                        value = entity.Next_Month_Amount;

                        break;
                    case "CEYTDUN":
                        // marshaling, mapping from SystemName, Est_Oper_Cost_YTD_Unts, to DatabaseFieldName
                        value = entity.Est_Oper_Cost_YTD_Unts;

                        break;
                    case "CEYTDAM":
                        // marshaling, mapping from SystemName, Est_Oper_Cost_YTD_Amt, to DatabaseFieldName
                        value = entity.Est_Oper_Cost_YTD_Amt;

                        break;
                    case "CYTDUNT":
                        // marshaling, mapping from SystemName, Year_To_Date_Units, to DatabaseFieldName
                        value = entity.Year_To_Date_Units;

                        break;
                    case "CYTDAMT":
                        // marshaling, mapping from SystemName, Year_To_Date_Amount, to DatabaseFieldName
                        value = entity.Year_To_Date_Amount;

                        break;
                    case "CNYUNIT":
                        // marshaling, mapping from SystemName, Next_Year_Units, to DatabaseFieldName
                        value = entity.Next_Year_Units;

                        break;
                    case "CNYAMT":
                        // marshaling, mapping from SystemName, Next_Year_Amount, to DatabaseFieldName
                        value = entity.Next_Year_Amount;

                        break;
                    case "CELTDUN":
                        // marshaling, mapping from SystemName, Est_Oper_Cost_LTD_Unts, to DatabaseFieldName
                        value = entity.Est_Oper_Cost_LTD_Unts;

                        break;
                    case "CELTDAM":
                        // marshaling, mapping from SystemName, Est_Oper_Cost_LTD_Amt, to DatabaseFieldName
                        value = entity.Est_Oper_Cost_LTD_Amt;

                        break;
                    case "CLTDUNT":
                        // marshaling, mapping from SystemName, Life_To_Date_Units, to DatabaseFieldName
                        value = entity.Life_To_Date_Units;

                        break;
                    case "CLTDAMT":
                        // marshaling, mapping from SystemName, Life_To_Date_Amount, to DatabaseFieldName
                        value = entity.Life_To_Date_Amount;

                        break;
                    // This returns the nullable date as it is. An empty value is returned as a
                    // null reference, not DBNull.
                    case "CLUDATE":
                        // marshaling, mapping from SystemName, Last_Update_Date, to DatabaseFieldName
                        value = entity.Last_Update_Date;

                        break;
                    case "COSTAMP":
                        // marshaling, mapping from SystemName, Operator_Stamp, to DatabaseFieldName
                        value = entity.Operator_Stamp;

                        break;
                    // Both CDSTAMP and CTSTAMP return the whole DateTimeStamp. Taking the date or
                    // time part for each column is left to the caller.
                    case "CDSTAMP":
                        // marshaling, mapping from SystemName, DateTimeStamp, to DatabaseFieldName
                        value = entity.DateTimeStamp;

                        break;
                    case "CTSTAMP":
                        // marshaling, mapping from SystemName, DateTimeStamp, to DatabaseFieldName
                        value = entity.DateTimeStamp;

                        break;
                    case "CRWID":
                        // marshaling, mapping from SystemName, Row_ID, to DatabaseFieldName
                        value = entity.Row_ID;

                        break;
                    case "CRWVR":
                        // marshaling, mapping from SystemName, Row_Version, to DatabaseFieldName
                        value = entity.Row_Version;

                        break;
                }
            }

            // This is null when nothing matched, as described above.
            return value;
        }

        /// <summary>
        /// Gets the external field name of the specified property from the mapper.
        /// </summary>
        /// <param name="propertyName">The name of the property to map.</param>
        /// <returns>The mapped value in string format</returns>
        public string GetFieldMapping(string propertyName)
        {
            // A null name is rejected up front, because Dictionary.TryGetValue would otherwise
            // throw its own ArgumentNullException.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string mappedField;
            // For an unknown property name, TryGetValue leaves mappedField null, so this method
            // returns null rather than throwing.
            FieldMappings.TryGetValue(propertyName, out mappedField);
            // A property with no column, such as DateTimeStamp, also yields null here.
            return mappedField;
        }
    }
}
