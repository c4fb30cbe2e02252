/*
 * Moves values between PRTDailyDist entities and a record store whose fields are named by short
 * codes such as DDEMPID. Two dictionaries translate property names to field codes and back, and
 * GetFieldMapping answers lookups against the first. SetField and GetField switch on the field
 * code: SetField casts each raw value to the property's type, turns DBNull dates into null and
 * rounds numeric values to a precision it fetches through the constructor's delegate. The delegate
 * is keyed by property name, so those values pass through ReverseFieldMappings first. GetFields
 * and GetKeyFields tell the caller which codes to read and which make up each numbered key, and
 * BeginLoadData and EndLoadData bracket a load on objects that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Keeps no state beyond the two dictionaries and the delegate, so one instance can serve many
    /// entities. SetField is the only member that uses the delegate.
    /// </summary>
    public class PRTDailyDistDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Takes a property name from ReverseFieldMappings, such as "Hours_1", and returns its
        /// FieldDef. SetField reads NumericDecimalPlaces from it to round every double-valued
        /// field. It is invoked without a null check, so it must be set before any numeric field is
        /// written.
        /// </summary>
        private readonly Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Maps entity property names to field codes, and GetFieldMapping reads from it. From ten
        /// upward the date codes use the shorter DDDT prefix, so "Date_10" maps to "DDDT10", not
        /// "DDDATE10". It is a public, mutable field, so changes made by a caller alter what
        /// GetFieldMapping returns.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            ["Employee"] = "DDEMPID",
            ["Period_End_Date"] = "DDPEDT",
            ["Check_Sequence"] = "DDCSEQ",
            ["Run_Number"] = "DDRUN",
            ["Sequence"] = "DDSEQ",
            ["End_Date"] = "DDDATE",
            ["Date_1"] = "DDDATE1",
            ["Hours_1"] = "DDHRS1",
            ["Date_2"] = "DDDATE2",
            ["Hours_2"] = "DDHRS2",
            ["Date_3"] = "DDDATE3",
            ["Hours_3"] = "DDHRS3",
            ["Date_4"] = "DDDATE4",
            ["Hours_4"] = "DDHRS4",
            ["Date_5"] = "DDDATE5",
            ["Hours_5"] = "DDHRS5",
            ["Date_6"] = "DDDATE6",
            ["Hours_6"] = "DDHRS6",
            ["Date_7"] = "DDDATE7",
            ["Hours_7"] = "DDHRS7",
            ["Date_8"] = "DDDATE8",
            ["Hours_8"] = "DDHRS8",
            ["Date_9"] = "DDDATE9",
            ["Hours_9"] = "DDHRS9",
            ["Date_10"] = "DDDT10",
            ["Hours_10"] = "DDHRS10",
            ["Date_11"] = "DDDT11",
            ["Hours_11"] = "DDHRS11",
            ["Date_12"] = "DDDT12",
            ["Hours_12"] = "DDHRS12",
            ["Date_13"] = "DDDT13",
            ["Hours_13"] = "DDHRS13",
            ["Date_14"] = "DDDT14",
            ["Hours_14"] = "DDHRS14",
            ["Total_Hours"] = "DDHRS",
            ["Total_Amount"] = "DDAMT",
            ["Job"] = "DDJOB",
            ["Extra"] = "DDEXT",
            ["Certified_Class"] = "DDCLASS",
            ["Pay_Type"] = "DDTYPE",
            ["Rate"] = "DDRATE",
            ["Cash_Fringe_Rate"] = "DDFRATE",
            ["Certified"] = "DDCERT",
            ["Operator_Stamp"] = "DDOSTMP",
            ["Row_ID"] = "DDRWID",
            ["Row_Version"] = "DDRWVR"
        };

        /// <summary>
        /// Maps field codes back to property names so SetField can ask the delegate for a field's
        /// precision. Every code that SetField rounds must have an entry here, or the indexer
        /// throws KeyNotFoundException before the value is stored. The two stamp codes DDDSTMP and
        /// DDTSTMP have no entry, and SetField never looks them up.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            ["DDEMPID"] = "Employee",
            ["DDPEDT"] = "Period_End_Date",
            ["DDCSEQ"] = "Check_Sequence",
            ["DDRUN"] = "Run_Number",
            ["DDSEQ"] = "Sequence",
            ["DDDATE"] = "End_Date",
            ["DDDATE1"] = "Date_1",
            ["DDHRS1"] = "Hours_1",
            ["DDDATE2"] = "Date_2",
            ["DDHRS2"] = "Hours_2",
            ["DDDATE3"] = "Date_3",
            ["DDHRS3"] = "Hours_3",
            ["DDDATE4"] = "Date_4",
            ["DDHRS4"] = "Hours_4",
            ["DDDATE5"] = "Date_5",
            ["DDHRS5"] = "Hours_5",
            ["DDDATE6"] = "Date_6",
            ["DDHRS6"] = "Hours_6",
            ["DDDATE7"] = "Date_7",
            ["DDHRS7"] = "Hours_7",
            ["DDDATE8"] = "Date_8",
            ["DDHRS8"] = "Hours_8",
            ["DDDATE9"] = "Date_9",
            ["DDHRS9"] = "Hours_9",
            ["DDDT10"] = "Date_10",
            ["DDHRS10"] = "Hours_10",
            ["DDDT11"] = "Date_11",
            ["DDHRS11"] = "Hours_11",
            ["DDDT12"] = "Date_12",
            ["DDHRS12"] = "Hours_12",
            ["DDDT13"] = "Date_13",
            ["DDHRS13"] = "Hours_13",
            ["DDDT14"] = "Date_14",
            ["DDHRS14"] = "Hours_14",
            ["DDHRS"] = "Total_Hours",
            ["DDAMT"] = "Total_Amount",
            ["DDJOB"] = "Job",
            ["DDEXT"] = "Extra",
            ["DDCLASS"] = "Certified_Class",
            ["DDTYPE"] = "Pay_Type",
            ["DDRATE"] = "Rate",
            ["DDFRATE"] = "Cash_Fringe_Rate",
            ["DDCERT"] = "Certified",
            ["DDOSTMP"] = "Operator_Stamp",
            ["DDRWID"] = "Row_ID",
            ["DDRWVR"] = "Row_Version"
        };

        /// <summary>
        /// Stores the delegate as given, without validating it. Whether it is usable shows up only
        /// when SetField first rounds a value.
        /// </summary>
        public PRTDailyDistDataMapper(Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Calls BeginLoadData only when the object implements INotifyLoadData. For any other
        /// object, including null, the conditional access makes this a no-op.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            (dataObject as INotifyLoadData)?.BeginLoadData();
        }

        /// <summary>
        /// The closing half of the pair started by BeginLoadData. It has the same no-op behaviour
        /// for objects that don't implement the interface.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            (dataObject as INotifyLoadData)?.EndLoadData();
        }

        /// <summary>
        /// Lists every code that SetField and GetField handle. Unlike the two dictionaries, it
        /// includes DDDSTMP and DDTSTMP, which together carry the entity's single DateTimeStamp.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on every call, so a caller that modifies the result does not
            // affect later calls.
            return new List<string>
            {
                "DDEMPID",
                "DDPEDT",
                "DDCSEQ",
                "DDRUN",
                "DDSEQ",
                "DDDATE",
                "DDDATE1",
                "DDHRS1",
                "DDDATE2",
                "DDHRS2",
                "DDDATE3",
                "DDHRS3",
                "DDDATE4",
                "DDHRS4",
                "DDDATE5",
                "DDHRS5",
                "DDDATE6",
                "DDHRS6",
                "DDDATE7",
                "DDHRS7",
                "DDDATE8",
                "DDHRS8",
                "DDDATE9",
                "DDHRS9",
                "DDDT10",
                "DDHRS10",
                "DDDT11",
                "DDHRS11",
                "DDDT12",
                "DDHRS12",
                "DDDT13",
                "DDHRS13",
                "DDDT14",
                "DDHRS14",
                "DDHRS",
                "DDAMT",
                "DDJOB",
                "DDEXT",
                "DDCLASS",
                "DDTYPE",
                "DDRATE",
                "DDFRATE",
                "DDCERT",
                "DDOSTMP",
                "DDDSTMP",
                "DDTSTMP",
                "DDRWID",
                "DDRWVR"
            };
        }

        /// <summary>
        /// Returns the field codes that make up a numbered key, in the order they are added. Only
        /// key numbers 0, 9, 31 and 32 are recognised, and each call builds a fresh list.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fieldNames = new List<string>();
            switch (keyNum)
            {
                // Key 0 identifies a row by employee, period end date, check sequence, run number,
                // sequence and end date.
                case 0:
                {
                    fieldNames.Add("DDEMPID");
                    fieldNames.Add("DDPEDT");
                    fieldNames.Add("DDCSEQ");
                    fieldNames.Add("DDRUN");
                    fieldNames.Add("DDSEQ");
                    fieldNames.Add("DDDATE");
                    break;
                }
                // Key 9 leads with period end date and job, then employee, check sequence,
                // certified class, pay type and rate.
                case 9:
                {
                    fieldNames.Add("DDPEDT");
                    fieldNames.Add("DDJOB");
                    fieldNames.Add("DDEMPID");
                    fieldNames.Add("DDCSEQ");
                    fieldNames.Add("DDCLASS");
                    fieldNames.Add("DDTYPE");
                    fieldNames.Add("DDRATE");
                    break;
                }
                // Key 31 is the row ID alone.
                case 31:
                {
                    fieldNames.Add("DDRWID");
                    break;
                }
                // Key 32 is the row version alone.
                case 32:
                {
                    fieldNames.Add("DDRWVR");
                    break;
                }
                default:
                {
                    // Any other key number, including 1 through 8, throws instead of returning an
                    // empty list.
                    throw new NotImplementedException();
                }
            }
            return fieldNames;
        }

        /// <summary>
        /// Does nothing when the object is not a PRTDailyDist or the code matches no case. Each
        /// cast is an unboxing cast, so the value must be boxed as the exact property type. For
        /// example, a boxed int passed for DDCSEQ throws InvalidCastException, because that case
        /// expects a short.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var entity = dataObject as AccountingCore.Entities.PRTDailyDist;
            
            if (entity != null)
            {
                // Read only by the rounding cases. Each of them overwrites it before use, so its
                // initial zero is never applied.
                int decPlaces = 0; 

                switch (fieldName)
                {
                     case "DDEMPID":
                        {
                            // A null value is accepted and stored as null. DBNull is not converted
                            // for string fields, so passing DBNull.Value here throws
                            // InvalidCastException.
                            entity.Employee = (string)value;
                            break;
                        }
                    case "DDPEDT":
                        {
                            // DBNull becomes a null date. Any other value must be a boxed DateTime
                            // or null.
                            entity.Period_End_Date = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDCSEQ":
                        {
                            // The value must be a boxed short.
                            entity.Check_Sequence = (short)value;
                            break;
                        }
                    case "DDRUN":
                        {
                            // The value must be a boxed uint. DDSEQ below follows the same rule.
                            entity.Run_Number = (uint)value;
                            break;
                        }
                    case "DDSEQ":
                        {
                            entity.Sequence = (uint)value;
                            break;
                        }
                    case "DDDATE":
                        {
                            // Same DBNull-to-null rule as the other date fields. The fourteen
                            // Date_n cases below repeat it.
                            entity.End_Date = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDDATE1":
                        {
                            entity.Date_1 = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDHRS1":
                        {
                            // Precision lookup chain: "DDHRS1" becomes "Hours_1" through
                            // ReverseFieldMappings, the delegate returns that field's FieldDef,
                            // and its NumericDecimalPlaces goes to AcctgMath.Round. The value must
                            // be a boxed double, so DBNull throws here. Every Hours_n case below
                            // works the same way.
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            entity.Hours_1 = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDDATE2":
                        {
                            entity.Date_2 = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDHRS2":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            entity.Hours_2 = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDDATE3":
                        {
                            entity.Date_3 = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDHRS3":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            entity.Hours_3 = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDDATE4":
                        {
                            entity.Date_4 = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDHRS4":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            entity.Hours_4 = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDDATE5":
                        {
                            entity.Date_5 = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDHRS5":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            entity.Hours_5 = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDDATE6":
                        {
                            entity.Date_6 = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDHRS6":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            entity.Hours_6 = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDDATE7":
                        {
                            entity.Date_7 = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDHRS7":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            entity.Hours_7 = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDDATE8":
                        {
                            entity.Date_8 = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDHRS8":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            entity.Hours_8 = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDDATE9":
                        {
                            entity.Date_9 = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDHRS9":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            entity.Hours_9 = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDDT10":
                        {
                            entity.Date_10 = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDHRS10":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            entity.Hours_10 = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDDT11":
                        {
                            entity.Date_11 = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDHRS11":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            entity.Hours_11 = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDDT12":
                        {
                            entity.Date_12 = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDHRS12":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            entity.Hours_12 = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDDT13":
                        {
                            entity.Date_13 = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDHRS13":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            entity.Hours_13 = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDDT14":
                        {
                            entity.Date_14 = (value is System.DBNull) ? null : (DateTime?)value;
                            break;
                        }
                    case "DDHRS14":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            entity.Hours_14 = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDHRS":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            // Total_Hours is rounded to the precision of its own field definition.
                            // It is stored as given and is not recomputed from Hours_1 to
                            // Hours_14.
                            entity.Total_Hours = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDAMT":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            // The amount gets its own lookup, so it can carry a different number
                            // of decimal places from the hours fields.
                            entity.Total_Amount = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDJOB":
                        {
                            entity.Job = (string)value;
                            break;
                        }
                    case "DDEXT":
                        {
                            entity.Extra = (string)value;
                            break;
                        }
                    case "DDCLASS":
                        {
                            entity.Certified_Class = (string)value;
                            break;
                        }
                    case "DDTYPE":
                        {
                            // Pay type must be a boxed short, like the check sequence.
                            entity.Pay_Type = (short)value;
                            break;
                        }
                    case "DDRATE":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            // Rate and Cash_Fringe_Rate below each look up their own precision
                            // before rounding.
                            entity.Rate = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDFRATE":
                        {
                            decPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                            entity.Cash_Fringe_Rate = AcctgMath.Round((double)value, decPlaces);
                            break;
                        }
                    case "DDCERT":
                        {
                            // The value must be a boxed bool. DBNull or a numeric flag throws.
                            entity.Certified = (bool)value;
                            break;
                        }
                    case "DDOSTMP":
                        {
                            entity.Operator_Stamp = (string)value;
                            break;
                        }
                    case "DDDSTMP":
                        {
                            // Only the date part of the incoming value is used, and the stamp's
                            // current hour, minute and second are kept. DDTSTMP does the reverse,
                            // so the two codes can be set in either order and together build one
                            // DateTimeStamp. The constructor used has no milliseconds argument, so
                            // any sub-second part of the stamp is dropped.
                            DateTime dt = (DateTime)value;
                            entity.DateTimeStamp = new DateTime(dt.Year, dt.Month, dt.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                            break;                            
                        }
                    case "DDTSTMP":
                        {
                            // Takes hour, minute and second from the incoming value and keeps the
                            // stamp's current year, month and day. Sub-second precision is dropped
                            // here as well.
                            DateTime dt = (DateTime)value;
                            entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, dt.Hour, dt.Minute, dt.Second);
                            break;
                        }
                    case "DDRWID":
                        {
                            // The row ID and row version below are stored as strings, with the
                            // same null and DBNull behaviour as the other string fields.
                            entity.Row_ID = (string)value;
                            break;
                        }
                    case "DDRWVR":
                        {
                            entity.Row_Version = (string)value;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Returns the property boxed as object. It returns null when the object is not a
        /// PRTDailyDist or the code is unknown. A date property that holds null boxes to null
        /// rather than DBNull, so the caller must handle null for missing dates.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            var entity = dataObject as AccountingCore.Entities.PRTDailyDist;

            // Stays null when no case matches, which is how an unknown code is reported.
            object value = null;
            
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "DDEMPID":
                    {
                        value = entity.Employee;
                        break;
                    }
                    case "DDPEDT":
                    {
                        value = entity.Period_End_Date;
                        break;
                    }
                    case "DDCSEQ":
                    {
                        value = entity.Check_Sequence;
                        break;
                    }
                    case "DDRUN":
                    {
                        value = entity.Run_Number;
                        break;
                    }
                    case "DDSEQ":
                    {
                        value = entity.Sequence;
                        break;
                    }
                    case "DDDATE":
                    {
                        value = entity.End_Date;
                        break;
                    }
                    case "DDDATE1":
                    {
                        value = entity.Date_1;
                        break;
                    }
                    case "DDHRS1":
                    {
                        // Hours come back exactly as stored, with no rounding on read, because
                        // SetField already rounded them on the way in.
                        value = entity.Hours_1;
                        break;
                    }
                    case "DDDATE2":
                    {
                        value = entity.Date_2;
                        break;
                    }
                    case "DDHRS2":
                    {
                        value = entity.Hours_2;
                        break;
                    }
                    case "DDDATE3":
                    {
                        value = entity.Date_3;
                        break;
                    }
                    case "DDHRS3":
                    {
                        value = entity.Hours_3;
                        break;
                    }
                    case "DDDATE4":
                    {
                        value = entity.Date_4;
                        break;
                    }
                    case "DDHRS4":
                    {
                        value = entity.Hours_4;
                        break;
                    }
                    case "DDDATE5":
                    {
                        value = entity.Date_5;
                        break;
                    }
                    case "DDHRS5":
                    {
                        value = entity.Hours_5;
                        break;
                    }
                    case "DDDATE6":
                    {
                        value = entity.Date_6;
                        break;
                    }
                    case "DDHRS6":
                    {
                        value = entity.Hours_6;
                        break;
                    }
                    case "DDDATE7":
                    {
                        value = entity.Date_7;
                        break;
                    }
                    case "DDHRS7":
                    {
                        value = entity.Hours_7;
                        break;
                    }
                    case "DDDATE8":
                    {
                        value = entity.Date_8;
                        break;
                    }
                    case "DDHRS8":
                    {
                        value = entity.Hours_8;
                        break;
                    }
                    case "DDDATE9":
                    {
                        value = entity.Date_9;
                        break;
                    }
                    case "DDHRS9":
                    {
                        value = entity.Hours_9;
                        break;
                    }
                    case "DDDT10":
                    {
                        value = entity.Date_10;
                        break;
                    }
                    case "DDHRS10":
                    {
                        value = entity.Hours_10;
                        break;
                    }
                    case "DDDT11":
                    {
                        value = entity.Date_11;
                        break;
                    }
                    case "DDHRS11":
                    {
                        value = entity.Hours_11;
                        break;
                    }
                    case "DDDT12":
                    {
                        value = entity.Date_12;
                        break;
                    }
                    case "DDHRS12":
                    {
                        value = entity.Hours_12;
                        break;
                    }
                    case "DDDT13":
                    {
                        value = entity.Date_13;
                        break;
                    }
                    case "DDHRS13":
                    {
                        value = entity.Hours_13;
                        break;
                    }
                    case "DDDT14":
                    {
                        value = entity.Date_14;
                        break;
                    }
                    case "DDHRS14":
                    {
                        value = entity.Hours_14;
                        break;
                    }
                    case "DDHRS":
                    {
                        value = entity.Total_Hours;
                        break;
                    }
                    case "DDAMT":
                    {
                        value = entity.Total_Amount;
                        break;
                    }
                    case "DDJOB":
                    {
                        value = entity.Job;
                        break;
                    }
                    case "DDEXT":
                    {
                        value = entity.Extra;
                        break;
                    }
                    case "DDCLASS":
                    {
                        value = entity.Certified_Class;
                        break;
                    }
                    case "DDTYPE":
                    {
                        value = entity.Pay_Type;
                        break;
                    }
                    case "DDRATE":
                    {
                        value = entity.Rate;
                        break;
                    }
                    case "DDFRATE":
                    {
                        value = entity.Cash_Fringe_Rate;
                        break;
                    }
                    case "DDCERT":
                    {
                        value = entity.Certified;
                        break;
                    }
                    case "DDOSTMP":
                    {
                        value = entity.Operator_Stamp;
                        break;
                    }
                    case "DDDSTMP":
                    {
                        // Both stamp codes return the whole DateTimeStamp. The caller takes the
                        // date or the time part it needs, mirroring how SetField splits them.
                        value = entity.DateTimeStamp;
                        break;
                    }
                    case "DDTSTMP":
                    {
                        value = entity.DateTimeStamp;
                        break;
                    }
                    case "DDRWID":
                    {
                        value = entity.Row_ID;
                        break;
                    }
                    case "DDRWVR":
                    {
                        value = entity.Row_Version;
                        break;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Translates an entity property name into its field code using FieldMappings. Only an
        /// exact key matches, so "Date_10" yields "DDDT10" while "DateTimeStamp" yields null,
        /// because it has no entry.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            // A null key would make the dictionary lookup throw anyway. Checking it here gives an
            // ArgumentNullException that names the parameter.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string fieldName;
            // The bool result is ignored. On a miss, TryGetValue sets the out value to null, and
            // null is the method's answer for an unmapped property.
            FieldMappings.TryGetValue(propertyName, out fieldName);

            return fieldName;
        }
    }
}
