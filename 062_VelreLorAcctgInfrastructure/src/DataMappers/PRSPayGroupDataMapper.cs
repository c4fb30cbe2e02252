/*
 * Copies values between a PRSPayGroup entity and a flat set of column names, so generic code can
 * read and write the entity by column. GetFields lists the columns, GetKeyFields gives the column
 * behind each supported key number, and SetField and GetField switch on a column name to move a
 * boxed value into or out of the matching property. When SetField stores the two fractional
 * fields, it first rounds them to the decimal places that the constructor's field-definition
 * delegate reports. BeginLoadData and EndLoadData pass a load start or end on to the object when
 * it implements INotifyLoadData, and GetFieldMapping maps a property name to its column.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;


namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PRSPayGroupDataMapper : IEnhancedDataMapper, IDataMapper
    {
        /// <summary>
        /// Takes an entity property name and returns its FieldDef. SetField reads
        /// NumericDecimalPlaces from the result to round GWEEKS and GSHRS.
        /// </summary>
        readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Keyed by entity property name and read by GetFieldMapping. GDSTMP and GTSTMP have no
        /// entry here, because both share the single DateTimeStamp property.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            { "Pay_Group", "GROUP" },
            { "Pay_Group_Name", "GNAME" },
            { "Auto_Salary", "GAUTO" },
            { "Earnings_Expense_Account", "GACCT" },
            { "Burden_Expense_Account", "GBACCT" },
            { "Pay_Frequency", "GFREQ" },
            { "Days", "GDAYS" },
            { "Weeks", "GWEEKS" },
            { "Salary_Hours", "GSHRS" },
            { "Bank_Account", "GBANK" },
            { "Custom_Sort", "GORDER" },
            { "Round_Net", "GROUND" },
            { "Pay_Basis", "GBASIS" },
            { "Operator_Stamp", "GOSTMP" },
            { "Row_ID", "GRWID" },
            { "Row_Version", "GRWVR" },
        };

        /// <summary>
        /// The exact inverse of FieldMappings. SetField uses it to turn a column name back into the
        /// property name that the field-definition delegate expects. A column missing from it would
        /// throw KeyNotFoundException in those two cases.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
        {
            { "GROUP", "Pay_Group" },
            { "GNAME", "Pay_Group_Name" },
            { "GAUTO", "Auto_Salary" },
            { "GACCT", "Earnings_Expense_Account" },
            { "GBACCT", "Burden_Expense_Account" },
            { "GFREQ", "Pay_Frequency" },
            { "GDAYS", "Days" },
            { "GWEEKS", "Weeks" },
            { "GSHRS", "Salary_Hours" },
            { "GBANK", "Bank_Account" },
            { "GORDER", "Custom_Sort" },
            { "GROUND", "Round_Net" },
            { "GBASIS", "Pay_Basis" },
            { "GOSTMP", "Operator_Stamp" },
            { "GRWID", "Row_ID" },
            { "GRWVR", "Row_Version" },
        };

        public PRSPayGroupDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        public void BeginLoadData(object dataObject)
        {
            // Objects that don't implement INotifyLoadData, including null, are passed over
            // without error; EndLoadData below follows the same rule.
            INotifyLoadData loadData = dataObject as INotifyLoadData;
            if (loadData != null) loadData.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData loadData = dataObject as INotifyLoadData;
            if (loadData != null) loadData.EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            // Builds a new list on each call. It holds the two stamp columns that the dictionaries
            // leave out, since both fill DateTimeStamp.
            return new List<string>()
            {
                "GROUP",
                "GNAME",
                "GAUTO",
                "GACCT",
                "GBACCT",
                "GFREQ",
                "GDAYS",
                "GWEEKS",
                "GSHRS",
                "GBANK",
                "GORDER",
                "GROUND",
                "GBASIS",
                "GOSTMP",
                "GDSTMP",
                "GTSTMP",
                "GRWID",
                "GRWVR",
            };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keys = new List<string>();
            // Key 0 is the pay group column alone, and keys 10 and 11 are the row id and row
            // version columns.
            switch (keyNum)
            {
                case 0:
                    keys.Add("GROUP");
                    break;

                case 10:
                    keys.Add("GRWID");
                    break;

                case 11:
                    keys.Add("GRWVR");
                    break;

                default:
                    // An unsupported key number throws instead of returning an empty list.
                    throw new NotImplementedException();
            }
            return keys;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            PRSPayGroup entity = dataObject as PRSPayGroup;
            int decimalPlaces = 0;
            // An object of any other type, or null, is ignored. decimalPlaces is set only by the
            // two rounding cases below.
            if (entity == null) return;

            // A field name that matches no case is ignored. Each cast unboxes to the exact type,
            // so the value's boxed type must match the property's type; a boxed int given for a
            // short field, for example, throws InvalidCastException.
            switch (fieldName)
            {
                case "GROUP":
                    entity.Pay_Group = (string)value;
                    break;

                case "GNAME":
                    entity.Pay_Group_Name = (string)value;
                    break;

                case "GAUTO":
                    entity.Auto_Salary = (bool)value;
                    break;

                case "GACCT":
                    entity.Earnings_Expense_Account = (string)value;
                    break;

                case "GBACCT":
                    entity.Burden_Expense_Account = (string)value;
                    break;

                case "GFREQ":
                    entity.Pay_Frequency = (short)value;
                    break;

                case "GDAYS":
                    entity.Days = (ushort)value;
                    break;

                case "GWEEKS":
                    // Goes from GWEEKS to Weeks through ReverseFieldMappings, then asks the
                    // delegate for that field's definition and rounds to its NumericDecimalPlaces.
                    // For example, if the definition reports 2 places, the incoming double goes to
                    // AcctgMath.Round with 2 before it is stored. The delegate is called on every
                    // set, and the value must be boxed as a double.
                    decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                    entity.Weeks = AcctgMath.Round((double)value, decimalPlaces);

                    break;

                case "GSHRS":
                    // Same route as GWEEKS: GSHRS maps to Salary_Hours, and that definition's
                    // decimal places decide the rounding.
                    decimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                    entity.Salary_Hours = AcctgMath.Round((double)value, decimalPlaces);
                    break;

                case "GBANK":
                    entity.Bank_Account = (string)value;
                    break;

                case "GORDER":
                    entity.Custom_Sort = (short)value;
                    break;

                case "GROUND":
                    entity.Round_Net = (short)value;
                    break;

                case "GBASIS":
                    entity.Pay_Basis = (short)value;
                    break;

                case "GOSTMP":
                    entity.Operator_Stamp = (string)value;
                    break;

                case "GDSTMP":
                    // This sets only the date part and keeps the stamp's current hour, minute and
                    // second. GTSTMP does the reverse, so the two columns can be applied in either
                    // order and still combine into one stamp. Milliseconds are dropped and the
                    // Kind becomes Unspecified.
                    DateTime tempDate = (DateTime)value;
                    entity.DateTimeStamp = new DateTime(tempDate.Year, tempDate.Month, tempDate.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                    break;

                case "GTSTMP":
                    DateTime tempTime = (DateTime)value;
                    entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, tempTime.Hour, tempTime.Minute, tempTime.Second);
                    break;

                case "GRWID":
                    entity.Row_ID = (string)value;
                    break;

                case "GRWVR":
                    entity.Row_Version = (string)value;
                    break;
              
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var entity = dataObject as PRSPayGroup;
            // Stays null when the object isn't a PRSPayGroup or the field name is unknown.
            object result = null;

            if (entity != null)
            {
                switch (fieldName)
                {
                    case "GROUP":
                        result = entity.Pay_Group;
                        break;

                    case "GNAME":
                        result = entity.Pay_Group_Name;
                        break;

                    case "GAUTO":
                        result = entity.Auto_Salary;
                        break;

                    case "GACCT":
                        result = entity.Earnings_Expense_Account;
                        break;

                    case "GBACCT":
                        result = entity.Burden_Expense_Account;
                        break;

                    // Values come back boxed as the property's own type, for example short here
                    // and ushort for GDAYS. A caller feeding them back into SetField therefore
                    // passes the cast there.
                    case "GFREQ":
                        result = entity.Pay_Frequency;
                        break;

                    case "GDAYS":
                        result = entity.Days;
                        break;

                    case "GWEEKS":
                        // Returns the stored value, which SetField has already rounded. The value
                        // isn't rounded again here.
                        result = entity.Weeks;
                        break;

                    case "GSHRS":
                        result = entity.Salary_Hours;
                        break;

                    case "GBANK":
                        result = entity.Bank_Account;
                        break;

                    case "GORDER":
                        result = entity.Custom_Sort;
                        break;

                    case "GROUND":
                        result = entity.Round_Net;
                        break;

                    case "GBASIS":
                        result = entity.Pay_Basis;
                        break;

                    case "GOSTMP":
                        result = entity.Operator_Stamp;
                        break;

                    // The date and time columns both return the whole DateTimeStamp, not just
                    // their own part.
                    case "GDSTMP":
                        result = entity.DateTimeStamp;
                        break;

                    case "GTSTMP":
                        result = entity.DateTimeStamp;
                        break;

                    case "GRWID":
                        result = entity.Row_ID;
                        break;

                    case "GRWVR":
                        result = entity.Row_Version;
                        break;
                }
            }

            return result;
        }

        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string propertyMapping;
            // TryGetValue leaves propertyMapping null for a name that isn't mapped, so an unknown
            // property, or DateTimeStamp, returns null rather than throwing.
            FieldMappings.TryGetValue(propertyName, out propertyMapping);
            return propertyMapping;
        }
    }
}
