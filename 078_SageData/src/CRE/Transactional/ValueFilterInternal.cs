using System;
using System.Runtime.InteropServices;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// This class provides functionality to describe a filter type, and an underlying helper type that allow filters to be used with Xio and Tsio records.
    /// </summary>
    public class ValueFilterInternal : ValueFilter
    {
        public void SetFieldDefinition(SimpleFieldDefinition def)
        {
            _fieldDefinition = def;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool CompareDates(int year1, int month1, int day1, int year2, int month2, int day2)
        {
            // Packs the date difference into one number whose sign orders the dates, e.g.
            // 2020-03-01 minus 2020-02-28 gives 100-27 = 73.
            return InterpretResult(((year1 - year2) * 100 - month2 + month1) * 100 - day2 + day1);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool CompareTimes(int hour1, int minute1, int second1, int hundredth1, int hour2, int minute2, int second2, int hundredth2)
        {
            // Same packing for times in base 100, widened to 64 bits before multiplying.
            return InterpretResult((((((((Int64)(hour1 - hour2) * 100L + (Int64)(minute1 - minute2)) * 100L) + (Int64)(second1 - second2)) * 100L) + (Int64)(hundredth1 - hundredth2))));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool CompareNumbers(double number1, double number2)
        {
            // Rounds both numbers to 7 decimal places before subtracting, so tiny floating errors
            // compare as equal.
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
            bool b = false;
            switch (_compareOperator)
            {
                case FilterCompareOperator.EqOp:
                    b = result == 0L ? true : false;
                    break;
                case FilterCompareOperator.NotEqOp:
                    b = result != 0L ? true : false;
                    break;
                case FilterCompareOperator.GreaterOp:
                    b = result > 0L ? true : false;
                    break;
                case FilterCompareOperator.GreaterEqOp:
                    b = result >= 0L ? true : false;
                    break;
                case FilterCompareOperator.LessOp:
                    b = result < 0L ? true : false;
                    break;
                case FilterCompareOperator.LessEqOp:
                    b = result <= 0L ? true : false;
                    break;
            }
            return b;
        }

        private x_value_def _c_value;

        private int _otherFieldNumber;

        private SimpleFieldDefinition _fieldDefinition;

        private SQLRegex _expression;
    }
}
