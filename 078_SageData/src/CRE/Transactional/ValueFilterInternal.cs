/*
 * Adds to a ValueFilter what is needed to test raw record values: a native buffer for the
 * constant, the number of a second field to compare against, the field's definition and, for LIKE
 * and NOT LIKE, a compiled pattern. EvaluateFilter reads raw values from the record and reduces
 * each comparison to a signed difference, whose sign InterpretResult checks against the filter's
 * operator. SetFieldDefinition must be called before EvaluateFilter, because the type switch reads
 * the definition.
 */
using System;
using System.Runtime.InteropServices;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// This class provides functionality to describe a filter type, and an underlying helper type that allow filters to be used with Xio and Tsio records.
    /// </summary>
    public class ValueFilterInternal : ValueFilter
    {
        public unsafe ValueFilterInternal(ValueFilter filter) : base(filter)
        {
            // A comparison against another field keeps that field's number; a LIKE value becomes
            // the pattern it is matched with.
            if (filter._valueIsFieldNumber)
            {
                _otherFieldNumber = System.Convert.ToInt32(filter._value);
            }
            else if ((_compareOperator == FilterCompareOperator.Like || _compareOperator == FilterCompareOperator.NotLike) && filter._value != null)
            {
                // The pattern is copied into ANSI memory only for the SQLRegex constructor; its
                // states copy each character, so the memory can be freed right afterwards.
                IntPtr pattern = Marshal.StringToHGlobalAnsi(filter._value.ToString());
                try
                {
                    _expression = new SQLRegex((sbyte*)pattern);
                }
                finally
                {
                    Marshal.FreeHGlobal(pattern);
                }
            }
        }

        /// <summary>The native buffer that holds the filter's constant value.</summary>
        public unsafe x_value_def* GetValueDef()
        {
            // Returns the address of _c_value, so values written through it by ObjectToValue
            // become this filter's stored constant.
            fixed (x_value_def* value = &_c_value)
            {
                return value;
            }
        }

        /// <summary>
        /// Reads this filter's field from the record and compares it with the constant value or with the
        /// other field, by the field's kind.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool EvaluateFilter(BaseRecord record)
        {
            // The raw buffer starts zeroed before the record fills it.
            x_value_def field = default(x_value_def);
            record.GetRawField(_fieldNumber, &field);
            x_value_def other;
            x_value_def* value;
            // The comparand is either a second field of the same record, read into a local buffer,
            // or the stored constant.
            if (_valueIsFieldNumber)
            {
                other = default(x_value_def);
                record.GetRawField(_otherFieldNumber, &other);
                value = &other;
            }
            else
            {
                value = GetValueDef();
            }

            switch (_fieldDefinition.type)
            {
                case Converter.FLD_C:
                case Converter.FLD_NC:
                    // A compiled pattern exists only for LIKE and NOT LIKE, and then it alone
                    // decides the result, with NOT LIKE inverting it.
                    if (_expression != null)
                    {
                        bool matched = _expression.Match(field.value_text);
                        return _compareOperator == FilterCompareOperator.Like ? matched : !matched;
                    }
                    // Other text comparisons use the ordinal order of the converted strings, where
                    // a null string sorts before any other.
                    return InterpretResult(string.CompareOrdinal(Converter.ValueToObject(_fieldDefinition, &field) as string, Converter.ValueToObject(_fieldDefinition, value) as string));
                case Converter.FLD_LOGICAL:
                    return CompareShort(field.value_logical, value->value_logical);
                case Converter.FLD_DATE_TIME:
                    return CompareDates(field.value_year, field.value_month, field.value_day, value->value_year, value->value_month, value->value_day);
                case Converter.FLD_TIME:
                    return CompareTimes(field.value_hour, field.value_minute, field.value_second, field.value_hundredth, value->value_hour, value->value_minute, value->value_second, value->value_hundredth);
                default:
                    // Number and binary codes compare their double values.
                    return CompareNumbers(field.value_number, value->value_number);
            }
        }

        public void SetFieldDefinition(SimpleFieldDefinition def)
        {
            _fieldDefinition = def;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool CompareDates(int year1, int month1, int day1, int year2, int month2, int day2)
        {
            // The differences are weighted by 100 per unit so the sign follows the first differing
            // part: 5 March against 28 February of the same year gives (0*100+1)*100-23 = 77, so
            // the first date is later.
            return InterpretResult(((year1 - year2) * 100 - month2 + month1) * 100 - day2 + day1);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool CompareTimes(int hour1, int minute1, int second1, int hundredth1, int hour2, int minute2, int second2, int hundredth2)
        {
            // Uses the same weighting in 64-bit arithmetic over hours, minutes, seconds and
            // hundredths.
            return InterpretResult((((((((hour1 - hour2) * 100L + (minute1 - minute2)) * 100L) + (second1 - second2)) * 100L) + (hundredth1 - hundredth2))));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool CompareNumbers(double number1, double number2)
        {
            // Both values are rounded to seven decimal places as integers before subtracting, so
            // 1.00000001 and 1.0 both become 10000000 and compare equal.
            return InterpretResult((Int64)System.Math.Floor(number1 * 10000000d + 0.5) - (Int64)System.Math.Floor(number2 * 10000000d + 0.5));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool CompareShort(short short1, short short2)
        {
            return InterpretResult((Int64)short1 - short2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool InterpretResult(long result)
        {
            bool matches = false;
            // Operators not listed, such as LIKE or NOT LIKE without a compiled pattern, never
            // match.
            switch (_compareOperator)
            {
                case FilterCompareOperator.EqOp:
                    matches = result == 0L ? true : false;
                    break;
                case FilterCompareOperator.NotEqOp:
                    matches = result != 0L ? true : false;
                    break;
                case FilterCompareOperator.GreaterOp:
                    matches = result > 0L ? true : false;
                    break;
                case FilterCompareOperator.GreaterEqOp:
                    matches = result >= 0L ? true : false;
                    break;
                case FilterCompareOperator.LessOp:
                    matches = result < 0L ? true : false;
                    break;
                case FilterCompareOperator.LessEqOp:
                    matches = result <= 0L ? true : false;
                    break;
            }
            return matches;
        }

        private x_value_def _c_value;

        private int _otherFieldNumber;

        private SimpleFieldDefinition _fieldDefinition;

        private SQLRegex _expression;
    }
}
