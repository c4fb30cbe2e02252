/*
 * Maps each column of an equipment record to and from an EQEquipment entity, for a data layer that
 * drives the mapper by field name. GetFields supplies the ordered column list. While loading, the
 * layer pushes each column value through SetField and later pulls values back through GetField;
 * BeginLoadData and EndLoadData bracket a load by forwarding to the object when it implements
 * INotifyLoadData. SetField casts each raw value to its property's type, turns DBNull into null
 * for the nullable date columns, rounds numeric columns to the decimal places the injected
 * field-definition delegate reports, and splits one DateTimeStamp between a date column and a time
 * column. GetKeyFields names the columns of each numbered key for locking, and the two
 * dictionaries translate between property names and column names, with ReverseFieldMappings also
 * supplying the delegate lookups in SetField.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore;
using Sage.MINOVIO;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Handles the transformation of data between the application and the database
    /// for EQEquipment and its related children entities.
    /// The methods in this class are referenced dynamically at runtime through an
    /// object's metadata and are not referenced directly in the code.
    /// </summary>
    public class EQEquipmentDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Looks up a field definition by property name. SetField calls it, keyed through
        /// ReverseFieldMappings, only to read NumericDecimalPlaces for the rounded numeric columns.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;  
        /// <summary>
        /// The delegate is the mapper's only outside dependency. The two mapping dictionaries are
        /// instance field initializers, so they are already filled before this constructor body
        /// runs and before any SetField call can use them.
        /// </summary>
        public EQEquipmentDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            // Stored without a null check, so a null delegate shows up only as a
            // NullReferenceException the first time a rounded numeric column such as EMETER is
            // set. String, date, flag and stamp columns never touch it.
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Called before a collection of objects are loaded from the database. This allows
        /// the data mapper to perform one time cache loading, initialization, set an initial state, and so on.
        /// </summary>
        /// <param name="dataObject">The object being loaded.</param>
        public void BeginLoadData(object dataObject)
        {
            // The as-cast yields null for an object that does not implement INotifyLoadData, so
            // such objects, and a null dataObject, are skipped without error.
            var transactionalObject = dataObject as INotifyLoadData;
            if (transactionalObject != null)
            {
                // Lets the object mark the start of a load while SetField fills it column by
                // column; it is meant to be matched by EndLoadData on the same object.
                transactionalObject.BeginLoadData();
            }
        }

        /// <summary>
        /// Called before load operation is complete, allows the data mapper to clean up
        /// resources and properly destroy the collection of objects.
        /// </summary>
        /// <param name="dataObject">The object being loaded.</param>
        public void EndLoadData(object dataObject)
        {
            // Uses the same as-cast test as BeginLoadData, so the begin and end notifications
            // reach the same kinds of object.
            var transactionalObject = dataObject as INotifyLoadData;
            if (transactionalObject != null)
            {
                // Closes the window that BeginLoadData opened on this object.
                transactionalObject.EndLoadData();
            }
        }

        /// <summary>
        /// Returns an IEnumerable collection of all the database fields that will
        /// be loaded from the database.  This allows the data mapper to control
        /// which fields to load and in what order.  
        /// Caution: this method will be called multiple times throughout the
        /// lifetime of the binding manager/cursor and must always return the same
        /// IEnumerable items in the same order.
        /// </summary>
        /// <returns>Collection of database fields</returns>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on every call, so a caller that changes the returned list cannot
            // change what later calls return, and the literal keeps the order fixed as the caution
            // above requires. Every name here except EDSTAMP and ETSTAMP also has an entry in both
            // mapping dictionaries. Those two columns share the single DateTimeStamp property
            // instead.
            return new List<string>() {
                "EQUIP", "EDESC", "ESERIAL", "EMAKE", "EMODEL", "EYRBLT", "EWEIGHT", "ETARWHT", "ELENGTH", "EWIDTH", "EHEIGHT", "EWHEELB", "ETYPE", "ECODE1C", "ECODE2C", "ECODE3C", "EJOB", "EOPER", "EEQLOC", "EJOBDAT", "EATTACH", "ESTATC", "ESTDATE", "ESTTIME", "EMETER", "EMETDT", "ETOTMET", "EINTMET", "ECONINF", "EMAINDT", "EMAINAT", "EGLCPRE", "EREVCOD", "EPHASE", "ECAT", "EFIXAS", "ECOMPON", "EFUELCF", "EPTDCST", "ENPCOST", "EMTDCST", "ENMCST", "EYTDCST", "ENYCST", "ELTDCST", "ECSTDT", "EPTDRUN", "EPTDREV", "ENPRUN", "ENPREV", "EMTDRUN", "EMTDREV", "ENMRUN", "ENMREV", "EYTDRUN", "EYTDREV", "ENYRUN", "ENYREV", "ELTDRUN", "ELTDREV", "EREVDT", "EOSTAMP", "EDSTAMP", "ETSTAMP", "ERWID", "ERWVR"
            };
        }

        /// <summary>
        /// Returns an IEnumerable collection of all the database fields for
        /// a particular key specified by the keyNum.  This is used only
        /// for pessimistic locking. Do not return fields that should not be locked here.
        /// </summary>
        /// <param name="keyNum">
        /// The key number of the key to return fields for locking.  This value comes from
        /// MetaData key definitions KeyNumber attribute.
        /// </param>
        /// <returns>Collection of database fields</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // Built fresh per call. For composite keys the order of the Add calls is the column
            // order of the key.
            var keyFields = new List<string>();
            switch (keyNum)
            {
                case 0:
                    keyFields.Add("EQUIP");
                    break;
                
                case 1:
                    keyFields.Add("EDESC");
                    break;
                
                case 2:
                    keyFields.Add("EATTACH");
                    break;
                
                // Keys 3 and 4 are composite: the leading column comes first and EQUIP is appended
                // second, so both columns are returned for locking.
                case 3:
                    keyFields.Add("ETYPE");
                    keyFields.Add("EQUIP");
                    break;
                
                case 4:
                    keyFields.Add("ECODE1C");
                    keyFields.Add("EQUIP");
                    break;
                
                // No case handles 5, so keyNum 5 falls to the default branch like any other
                // unlisted number.
                case 6:
                    keyFields.Add("ERWID");
                    break;
                
                case 7:
                    keyFields.Add("ERWVR");
                    break;
                
                default:
                    // Any key number other than 0 through 4, 6 or 7 throws NotImplementedException
                    // rather than returning an empty list, so a caller never gets a key with no
                    // locking columns.
                    throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Called when a value is set to the bound object.  This allows the data
        /// to be transformed before being sent to the property or child object.
        /// The transform is a one-way transform, it only transforms in the direction
        /// of the database to the application.
        /// </summary>
        /// <param name="dataObject">The bound object.</param>
        /// <param name="fieldName">Field name being sent to the object.</param>
        /// <param name="value">The original value to be transformed.</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // Values for any object that is not an EQEquipment, and for any field name without a
            // case below, are dropped silently: nothing is thrown and nothing changes.
            var entity = dataObject as EQEquipment;
            if (entity != null)
            {
                // Each case is keyed by the exact, case-sensitive column name used in GetFields. A
                // column added there needs a matching case here and in GetField, or its values are
                // skipped without notice.
                switch (fieldName)
                {
                    case "EQUIP":
                        // String columns use a direct cast, which passes a null reference through
                        // but throws InvalidCastException on DBNull, so these columns must arrive
                        // as strings or null rather than as database nulls.
                        entity.Equipment = (string) value;
                        break;
    
                    case "EDESC":
                        entity.Description = (string) value;
                        break;
    
                    case "ESERIAL":
                        entity.Serial_Number = (string) value;
                        break;
    
                    case "EMAKE":
                        entity.Make = (string) value;
                        break;
    
                    case "EMODEL":
                        entity.Model = (string) value;
                        break;
    
                    case "EYRBLT":
                        // Unboxing needs the exact boxed type: EYRBLT must arrive as a ushort, and
                        // a boxed int holding the same number still throws InvalidCastException.
                        entity.Year_Built = (ushort) value;
                        break;
    
                    case "EWEIGHT":
                        // Weight and tare weight are unboxed as double and stored unrounded,
                        // unlike the numeric columns further down that go through AcctgMath.Round.
                        entity.Weight = (double) value;
                        break;
    
                    case "ETARWHT":
                        entity.Tare_Weight = (double) value;
                        break;
    
                    case "ELENGTH":
                        // Length, width, height and wheelbase are strings, not numbers, so no
                        // rounding or conversion applies to them.
                        entity.Length = (string) value;
                        break;
    
                    case "EWIDTH":
                        entity.Width = (string) value;
                        break;
    
                    case "EHEIGHT":
                        entity.Height = (string) value;
                        break;
    
                    case "EWHEELB":
                        entity.Wheelbase = (string) value;
                        break;
    
                    case "ETYPE":
                        entity.Equipment_Type = (string) value;
                        break;
    
                    case "ECODE1C":
                        entity.Misc_Code_1 = (string) value;
                        break;
    
                    case "ECODE2C":
                        entity.Misc_Code_2 = (string) value;
                        break;
    
                    case "ECODE3C":
                        entity.Misc_Code_3 = (string) value;
                        break;
    
                    case "EJOB":
                        entity.Job = (string) value;
                        break;
    
                    case "EOPER":
                        entity.Employee = (string) value;
                        break;
    
                    case "EEQLOC":
                        entity.Current_Location = (string) value;
                        break;
    
                    case "EJOBDAT":
                        // Date columns are the only ones that accept DBNull, which becomes null on
                        // the nullable property. Any other value must be a boxed DateTime, which
                        // the nullable cast unwraps.
                        if (value is DBNull)
                            entity.Last_Location_Update_Date = null;  // if null
                        else
                            entity.Last_Location_Update_Date = (DateTime?) value;
                        break;
    
                    case "EATTACH":
                        entity.Attached_to = (string) value;
                        break;
    
                    case "ESTATC":
                        entity.Status = (string) value;
                        break;
    
                    case "ESTDATE":
                        if (value is DBNull)
                            entity.Status_Date = null;  // if null
                        else
                            entity.Status_Date = (DateTime?) value;
                        break;
    
                    case "ESTTIME":
                        // The status time has its own DateTime? property and is not merged with
                        // ESTDATE, unlike the EDSTAMP and ETSTAMP pair below.
                        if (value is DBNull)
                            entity.Status_Time = null;  // if null
                        else
                            entity.Status_Time = (DateTime?) value;
                        break;
    
                    case "EMETER":
                        {
                            // The delegate receives the property name MeterOdometer, found through
                            // ReverseFieldMappings, not the column name. A column missing from
                            // that dictionary would throw KeyNotFoundException before any
                            // rounding. With two decimal places reported, a raw 1234.5678 is
                            // rounded to two places, giving 1234.57.
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["EMETER"]).NumericDecimalPlaces;
                            // The raw value must be a boxed double. DBNull, a boxed decimal or a
                            // boxed float throws InvalidCastException at the unboxing cast.
                            entity.MeterOdometer = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "EMETDT":
                        if (value is DBNull)
                            entity.Current_Reading_Date = null;  // if null
                        else
                            entity.Current_Reading_Date = (DateTime?) value;
                        break;
    
                    case "ETOTMET":
                        {
                            // Same lookup-then-round steps as EMETER, with the decimal places
                            // taken from the Total_Reading field definition.
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["ETOTMET"]).NumericDecimalPlaces;
                            entity.Total_Reading = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "EINTMET":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["EINTMET"]).NumericDecimalPlaces;
                            // The initial reading is rounded by its own field definition, so it
                            // can carry a different precision from the current and total readings.
                            entity.Initial_Reading = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "ECONINF":
                        entity.Configuration_Informat = (string) value;
                        break;
    
                    case "EMAINDT":
                        if (value is DBNull)
                            entity.Last_Maintenance_Date = null;  // if null
                        else
                            entity.Last_Maintenance_Date = (DateTime?) value;
                        break;
    
                    case "EMAINAT":
                        entity.Last_Maintenance_Activity = (string) value;
                        break;
    
                    case "EGLCPRE":
                        entity.GL_Prefix = (string) value;
                        break;
    
                    case "EREVCOD":
                        entity.Revenue_Code = (string) value;
                        break;
    
                    case "EPHASE":
                        entity.Cost_Code = (string) value;
                        break;
    
                    case "ECAT":
                        entity.Category = (string) value;
                        break;
    
                    case "EFIXAS":
                        entity.Fixed_Asset_ID = (string) value;
                        break;
    
                    case "ECOMPON":
                        // The flag is unboxed as bool, so the column must deliver a boolean, not a
                        // 0 or 1 integer.
                        entity.Component = (bool) value;
                        break;
    
                    case "EFUELCF":
                        {
                            // Every numeric column from here through ELTDREV repeats the EMETER
                            // steps. Each call fetches the decimal places afresh through the
                            // delegate and nothing is cached in this class, so whatever the
                            // delegate returns at the moment of the set is what applies.
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["EFUELCF"]).NumericDecimalPlaces;
                            entity.Fuel_Consumption_Factor = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "EPTDCST":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["EPTDCST"]).NumericDecimalPlaces;
                            // Cost comes in week, month, year and life buckets, each with a
                            // to-date and, except life, a next-period column. Each one is rounded
                            // independently by its own column's definition.
                            entity.Week_To_Date_Cost = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "ENPCOST":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["ENPCOST"]).NumericDecimalPlaces;
                            entity.Next_Week_Cost = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "EMTDCST":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["EMTDCST"]).NumericDecimalPlaces;
                            entity.Month_To_Date_Cost = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "ENMCST":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["ENMCST"]).NumericDecimalPlaces;
                            entity.Next_Month_Cost = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "EYTDCST":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["EYTDCST"]).NumericDecimalPlaces;
                            entity.Year_To_Date_Cost = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "ENYCST":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["ENYCST"]).NumericDecimalPlaces;
                            entity.Next_Year_Cost = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "ELTDCST":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["ELTDCST"]).NumericDecimalPlaces;
                            entity.Life_To_Date_Cost = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "ECSTDT":
                        // Same DBNull-to-null handling as the other nullable date columns.
                        if (value is DBNull)
                            entity.Last_Cost_Update_Date = null;  // if null
                        else
                            entity.Last_Cost_Update_Date = (DateTime?) value;
                        break;
    
                    case "EPTDRUN":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["EPTDRUN"]).NumericDecimalPlaces;
                            // Revenue units and revenue amounts are separate columns with separate
                            // field definitions, so a units column and its matching revenue column
                            // may round to different precision.
                            entity.Week_to_Date_Rev_Units = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "EPTDREV":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["EPTDREV"]).NumericDecimalPlaces;
                            entity.Week_To_Date_Revenue = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "ENPRUN":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["ENPRUN"]).NumericDecimalPlaces;
                            entity.Next_Week_Rev_Units = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "ENPREV":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["ENPREV"]).NumericDecimalPlaces;
                            // A raw value of 0.0 passes through the rounding unchanged. DBNull is
                            // not handled here, so a database null in any of these revenue columns
                            // throws at the cast.
                            entity.Next_Week_Revenue = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "EMTDRUN":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["EMTDRUN"]).NumericDecimalPlaces;
                            entity.Month_To_Date_Rev_Units = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "EMTDREV":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["EMTDREV"]).NumericDecimalPlaces;
                            entity.Month_To_Date_Revenue = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "ENMRUN":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["ENMRUN"]).NumericDecimalPlaces;
                            entity.Next_Month_Rev_Units = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "ENMREV":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["ENMREV"]).NumericDecimalPlaces;
                            entity.Next_Month_Revenue = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "EYTDRUN":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["EYTDRUN"]).NumericDecimalPlaces;
                            entity.Year_To_Date_Rev_Units = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "EYTDREV":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["EYTDREV"]).NumericDecimalPlaces;
                            entity.Year_To_Date_Revenue = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "ENYRUN":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["ENYRUN"]).NumericDecimalPlaces;
                            entity.Next_Year_Rev_Units = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "ENYREV":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["ENYREV"]).NumericDecimalPlaces;
                            // Like every rounded column, this one depends on both
                            // ReverseFieldMappings holding ENYREV and the delegate returning a
                            // definition for Next_Year_Revenue.
                            entity.Next_Year_Revenue = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "ELTDRUN":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["ELTDRUN"]).NumericDecimalPlaces;
                            entity.Life_To_Date_Rev_Units = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "ELTDREV":
                        {
                            var decimals = _getFieldDefDelegate(ReverseFieldMappings["ELTDREV"]).NumericDecimalPlaces;
                            entity.Life_To_Date_Revenue = AcctgMath.Round((double)value, decimals);
                        }
                        break;
    
                    case "EREVDT":
                        // The last nullable date column; DBNull becomes null on the property.
                        if (value is DBNull)
                            entity.Last_Revenue_Update_Date = null;  // if null
                        else
                            entity.Last_Revenue_Update_Date = (DateTime?) value;
                        break;
    
                    case "EOSTAMP":
                        // The operator stamp is a plain string with no link to DateTimeStamp.
                        entity.Operator_Stamp = (string) value;
                        break;
    
                    case "EDSTAMP":
                        {
                            // EDSTAMP supplies only the date half of DateTimeStamp: year, month
                            // and day come from the value, while hour, minute and second are kept
                            // from what the entity already holds. This lets EDSTAMP and ETSTAMP
                            // arrive in either order. If DateTimeStamp holds 14:30:05 and EDSTAMP
                            // brings day D at midnight, the result is day D at 14:30:05. The value
                            // is unboxed as non-nullable DateTime, so DBNull throws.
                            var dateTimeStampValue = (DateTime)value;
                            // This constructor takes no milliseconds or Kind, so both are dropped
                            // from the stored stamp, whose Kind becomes Unspecified.
                            entity.DateTimeStamp = new DateTime(
                                dateTimeStampValue.Year, dateTimeStampValue.Month, dateTimeStampValue.Day,
                                entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second
                            );
                        }
                        break;
    
                    case "ETSTAMP":
                        {
                            var dateTimeStampValue = (DateTime)value;
                            // ETSTAMP is the mirror image: the time of day comes from the value
                            // and the date is kept from the entity. A value of day X at 08:15:00
                            // applied to a stamp on day D gives day D at 08:15:00. Once both
                            // columns are set, the stamp joins the date from EDSTAMP with the time
                            // from ETSTAMP.
                            entity.DateTimeStamp = new DateTime(
                                entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day,
                                dateTimeStampValue.Hour, dateTimeStampValue.Minute, dateTimeStampValue.Second
                            );
                        }
                        break;
    
                    case "ERWID":
                        // Row identifier and row version are the columns behind locking keys 6 and
                        // 7 in GetKeyFields.
                        entity.Row_ID = (string) value;
                        break;
    
                    case "ERWVR":
                        // The row version is held as a string and copied with no conversion.
                        entity.Row_Version = (string) value;
                        break;
                } // end switch
            } // end if (entity != null)
        }

        /// <summary>
        /// Called when the bound object tries to read a value.  This allows the data
        /// to be transformed before being sent to the caller.  The transform is
        /// a one-way transform, it only transforms in the direction of databaseObject -> object.
        /// </summary>
        /// <param name="dataObject">The bound object.</param>
        /// <param name="fieldName">Field name being read.</param>
        /// <returns>The transformed result to be returned to the caller.</returns>
        public object GetField(object dataObject, string fieldName)
        {
            // Returns null when dataObject is not an EQEquipment or the field name has no case, so
            // a caller cannot tell an unknown column from a property that holds null.
            var entity = dataObject as EQEquipment;
            object retVal = null;
            if (entity != null)
            {
                // The cases mirror SetField's column names one for one, so a column handled on one
                // side should be handled on the other.
                switch (fieldName)
                {
                    case "EQUIP":
                        retVal = entity.Equipment;
                        break;
    
                    case "EDESC":
                        retVal = entity.Description;
                        break;
    
                    case "ESERIAL":
                        retVal = entity.Serial_Number;
                        break;
    
                    case "EMAKE":
                        retVal = entity.Make;
                        break;
    
                    case "EMODEL":
                        retVal = entity.Model;
                        break;
    
                    case "EYRBLT":
                        // Value-type properties come back boxed as whatever type the entity
                        // property has; no conversion back to the column's type happens here.
                        retVal = entity.Year_Built;
                        break;
    
                    case "EWEIGHT":
                        retVal = entity.Weight;
                        break;
    
                    case "ETARWHT":
                        retVal = entity.Tare_Weight;
                        break;
    
                    case "ELENGTH":
                        retVal = entity.Length;
                        break;
    
                    case "EWIDTH":
                        retVal = entity.Width;
                        break;
    
                    case "EHEIGHT":
                        retVal = entity.Height;
                        break;
    
                    case "EWHEELB":
                        retVal = entity.Wheelbase;
                        break;
    
                    case "ETYPE":
                        retVal = entity.Equipment_Type;
                        break;
    
                    case "ECODE1C":
                        retVal = entity.Misc_Code_1;
                        break;
    
                    case "ECODE2C":
                        retVal = entity.Misc_Code_2;
                        break;
    
                    case "ECODE3C":
                        retVal = entity.Misc_Code_3;
                        break;
    
                    case "EJOB":
                        retVal = entity.Job;
                        break;
    
                    case "EOPER":
                        retVal = entity.Employee;
                        break;
    
                    case "EEQLOC":
                        retVal = entity.Current_Location;
                        break;
    
                    case "EJOBDAT":
                        // An empty nullable date is boxed as a plain null, never as DBNull, even
                        // though SetField accepts DBNull for this column.
                        retVal = entity.Last_Location_Update_Date;
                        break;
    
                    case "EATTACH":
                        retVal = entity.Attached_to;
                        break;
    
                    case "ESTATC":
                        retVal = entity.Status;
                        break;
    
                    case "ESTDATE":
                        retVal = entity.Status_Date;
                        break;
    
                    case "ESTTIME":
                        retVal = entity.Status_Time;
                        break;
    
                    case "EMETER":
                        // Numeric values are returned as stored. Any rounding happened when they
                        // were set through SetField, and none is applied on the way out.
                        retVal = entity.MeterOdometer;
                        break;
    
                    case "EMETDT":
                        retVal = entity.Current_Reading_Date;
                        break;
    
                    case "ETOTMET":
                        retVal = entity.Total_Reading;
                        break;
    
                    case "EINTMET":
                        retVal = entity.Initial_Reading;
                        break;
    
                    case "ECONINF":
                        retVal = entity.Configuration_Informat;
                        break;
    
                    case "EMAINDT":
                        retVal = entity.Last_Maintenance_Date;
                        break;
    
                    case "EMAINAT":
                        retVal = entity.Last_Maintenance_Activity;
                        break;
    
                    case "EGLCPRE":
                        retVal = entity.GL_Prefix;
                        break;
    
                    case "EREVCOD":
                        retVal = entity.Revenue_Code;
                        break;
    
                    case "EPHASE":
                        retVal = entity.Cost_Code;
                        break;
    
                    case "ECAT":
                        retVal = entity.Category;
                        break;
    
                    case "EFIXAS":
                        retVal = entity.Fixed_Asset_ID;
                        break;
    
                    case "ECOMPON":
                        retVal = entity.Component;
                        break;
    
                    case "EFUELCF":
                        retVal = entity.Fuel_Consumption_Factor;
                        break;
    
                    case "EPTDCST":
                        retVal = entity.Week_To_Date_Cost;
                        break;
    
                    case "ENPCOST":
                        retVal = entity.Next_Week_Cost;
                        break;
    
                    case "EMTDCST":
                        retVal = entity.Month_To_Date_Cost;
                        break;
    
                    case "ENMCST":
                        retVal = entity.Next_Month_Cost;
                        break;
    
                    case "EYTDCST":
                        retVal = entity.Year_To_Date_Cost;
                        break;
    
                    case "ENYCST":
                        retVal = entity.Next_Year_Cost;
                        break;
    
                    case "ELTDCST":
                        retVal = entity.Life_To_Date_Cost;
                        break;
    
                    case "ECSTDT":
                        retVal = entity.Last_Cost_Update_Date;
                        break;
    
                    case "EPTDRUN":
                        retVal = entity.Week_to_Date_Rev_Units;
                        break;
    
                    case "EPTDREV":
                        retVal = entity.Week_To_Date_Revenue;
                        break;
    
                    case "ENPRUN":
                        retVal = entity.Next_Week_Rev_Units;
                        break;
    
                    case "ENPREV":
                        retVal = entity.Next_Week_Revenue;
                        break;
    
                    case "EMTDRUN":
                        retVal = entity.Month_To_Date_Rev_Units;
                        break;
    
                    case "EMTDREV":
                        retVal = entity.Month_To_Date_Revenue;
                        break;
    
                    case "ENMRUN":
                        retVal = entity.Next_Month_Rev_Units;
                        break;
    
                    case "ENMREV":
                        retVal = entity.Next_Month_Revenue;
                        break;
    
                    case "EYTDRUN":
                        retVal = entity.Year_To_Date_Rev_Units;
                        break;
    
                    case "EYTDREV":
                        retVal = entity.Year_To_Date_Revenue;
                        break;
    
                    case "ENYRUN":
                        retVal = entity.Next_Year_Rev_Units;
                        break;
    
                    case "ENYREV":
                        retVal = entity.Next_Year_Revenue;
                        break;
    
                    case "ELTDRUN":
                        retVal = entity.Life_To_Date_Rev_Units;
                        break;
    
                    case "ELTDREV":
                        retVal = entity.Life_To_Date_Revenue;
                        break;
    
                    case "EREVDT":
                        retVal = entity.Last_Revenue_Update_Date;
                        break;
    
                    case "EOSTAMP":
                        retVal = entity.Operator_Stamp;
                        break;
    
                    case "EDSTAMP":
                        // EDSTAMP and ETSTAMP both return the whole DateTimeStamp, date and time
                        // together, leaving the caller to take the part each column needs.
                        retVal = entity.DateTimeStamp;
                        break;
    
                    case "ETSTAMP":
                        retVal = entity.DateTimeStamp;
                        break;
    
                    case "ERWID":
                        retVal = entity.Row_ID;
                        break;
    
                    case "ERWVR":
                        retVal = entity.Row_Version;
                        break;
                } // end switch
            }
            // Stays null unless a case above assigned it.
            return retVal;
        }

        /// <summary>
        /// Holds the database fields and the matching property names.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string> {
            { "Equipment", "EQUIP" },
            { "Description", "EDESC" },
            { "Serial_Number", "ESERIAL" },
            { "Make", "EMAKE" },
            { "Model", "EMODEL" },
            { "Year_Built", "EYRBLT" },
            { "Weight", "EWEIGHT" },
            { "Tare_Weight", "ETARWHT" },
            { "Length", "ELENGTH" },
            { "Width", "EWIDTH" },
            { "Height", "EHEIGHT" },
            { "Wheelbase", "EWHEELB" },
            { "Equipment_Type", "ETYPE" },
            { "Misc_Code_1", "ECODE1C" },
            { "Misc_Code_2", "ECODE2C" },
            { "Misc_Code_3", "ECODE3C" },
            { "Job", "EJOB" },
            { "Employee", "EOPER" },
            { "Current_Location", "EEQLOC" },
            { "Last_Location_Update_Date", "EJOBDAT" },
            { "Attached_to", "EATTACH" },
            { "Status", "ESTATC" },
            { "Status_Date", "ESTDATE" },
            { "Status_Time", "ESTTIME" },
            { "MeterOdometer", "EMETER" },
            { "Current_Reading_Date", "EMETDT" },
            { "Total_Reading", "ETOTMET" },
            { "Initial_Reading", "EINTMET" },
            { "Configuration_Informat", "ECONINF" },
            { "Last_Maintenance_Date", "EMAINDT" },
            { "Last_Maintenance_Activity", "EMAINAT" },
            { "GL_Prefix", "EGLCPRE" },
            { "Revenue_Code", "EREVCOD" },
            { "Cost_Code", "EPHASE" },
            { "Category", "ECAT" },
            { "Fixed_Asset_ID", "EFIXAS" },
            { "Component", "ECOMPON" },
            { "Fuel_Consumption_Factor", "EFUELCF" },
            { "Week_To_Date_Cost", "EPTDCST" },
            { "Next_Week_Cost", "ENPCOST" },
            { "Month_To_Date_Cost", "EMTDCST" },
            { "Next_Month_Cost", "ENMCST" },
            { "Year_To_Date_Cost", "EYTDCST" },
            { "Next_Year_Cost", "ENYCST" },
            { "Life_To_Date_Cost", "ELTDCST" },
            { "Last_Cost_Update_Date", "ECSTDT" },
            { "Week_to_Date_Rev_Units", "EPTDRUN" },
            { "Week_To_Date_Revenue", "EPTDREV" },
            { "Next_Week_Rev_Units", "ENPRUN" },
            { "Next_Week_Revenue", "ENPREV" },
            { "Month_To_Date_Rev_Units", "EMTDRUN" },
            { "Month_To_Date_Revenue", "EMTDREV" },
            { "Next_Month_Rev_Units", "ENMRUN" },
            { "Next_Month_Revenue", "ENMREV" },
            { "Year_To_Date_Rev_Units", "EYTDRUN" },
            { "Year_To_Date_Revenue", "EYTDREV" },
            { "Next_Year_Rev_Units", "ENYRUN" },
            { "Next_Year_Revenue", "ENYREV" },
            { "Life_To_Date_Rev_Units", "ELTDRUN" },
            { "Life_To_Date_Revenue", "ELTDREV" },
            { "Last_Revenue_Update_Date", "EREVDT" },
            { "Operator_Stamp", "EOSTAMP" },
            { "Row_ID", "ERWID" },
            { "Row_Version", "ERWVR" },
        };
        
        /// <summary>
        /// Holds the database fields and the matching property names.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string> {
            { "EQUIP", "Equipment" },
            { "EDESC", "Description" },
            { "ESERIAL", "Serial_Number" },
            { "EMAKE", "Make" },
            { "EMODEL", "Model" },
            { "EYRBLT", "Year_Built" },
            { "EWEIGHT", "Weight" },
            { "ETARWHT", "Tare_Weight" },
            { "ELENGTH", "Length" },
            { "EWIDTH", "Width" },
            { "EHEIGHT", "Height" },
            { "EWHEELB", "Wheelbase" },
            { "ETYPE", "Equipment_Type" },
            { "ECODE1C", "Misc_Code_1" },
            { "ECODE2C", "Misc_Code_2" },
            { "ECODE3C", "Misc_Code_3" },
            { "EJOB", "Job" },
            { "EOPER", "Employee" },
            { "EEQLOC", "Current_Location" },
            { "EJOBDAT", "Last_Location_Update_Date" },
            { "EATTACH", "Attached_to" },
            { "ESTATC", "Status" },
            { "ESTDATE", "Status_Date" },
            { "ESTTIME", "Status_Time" },
            { "EMETER", "MeterOdometer" },
            { "EMETDT", "Current_Reading_Date" },
            { "ETOTMET", "Total_Reading" },
            { "EINTMET", "Initial_Reading" },
            { "ECONINF", "Configuration_Informat" },
            { "EMAINDT", "Last_Maintenance_Date" },
            { "EMAINAT", "Last_Maintenance_Activity" },
            { "EGLCPRE", "GL_Prefix" },
            { "EREVCOD", "Revenue_Code" },
            { "EPHASE", "Cost_Code" },
            { "ECAT", "Category" },
            { "EFIXAS", "Fixed_Asset_ID" },
            { "ECOMPON", "Component" },
            { "EFUELCF", "Fuel_Consumption_Factor" },
            { "EPTDCST", "Week_To_Date_Cost" },
            { "ENPCOST", "Next_Week_Cost" },
            { "EMTDCST", "Month_To_Date_Cost" },
            { "ENMCST", "Next_Month_Cost" },
            { "EYTDCST", "Year_To_Date_Cost" },
            { "ENYCST", "Next_Year_Cost" },
            { "ELTDCST", "Life_To_Date_Cost" },
            { "ECSTDT", "Last_Cost_Update_Date" },
            { "EPTDRUN", "Week_to_Date_Rev_Units" },
            { "EPTDREV", "Week_To_Date_Revenue" },
            { "ENPRUN", "Next_Week_Rev_Units" },
            { "ENPREV", "Next_Week_Revenue" },
            { "EMTDRUN", "Month_To_Date_Rev_Units" },
            { "EMTDREV", "Month_To_Date_Revenue" },
            { "ENMRUN", "Next_Month_Rev_Units" },
            { "ENMREV", "Next_Month_Revenue" },
            { "EYTDRUN", "Year_To_Date_Rev_Units" },
            { "EYTDREV", "Year_To_Date_Revenue" },
            { "ENYRUN", "Next_Year_Rev_Units" },
            { "ENYREV", "Next_Year_Revenue" },
            { "ELTDRUN", "Life_To_Date_Rev_Units" },
            { "ELTDREV", "Life_To_Date_Revenue" },
            { "EREVDT", "Last_Revenue_Update_Date" },
            { "EOSTAMP", "Operator_Stamp" },
            { "ERWID", "Row_ID" },
            { "ERWVR", "Row_Version" },
        };

        /// <summary>
        /// Returns the mapping for the specified property.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            // Dictionary.TryGetValue would itself throw ArgumentNullException for a null key; this
            // check throws first and names the parameter.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }
            string retVal;
            // TryGetValue leaves retVal null when the name is unknown, so an unmapped name,
            // including DateTimeStamp, which has no entry, yields null rather than an exception.
            // The lookup is case-sensitive: Cost_Code maps to EPHASE, but cost_code returns null.
            FieldMappings.TryGetValue(propertyName, out retVal);
            return retVal;
        }
    }
}
