/*
 * Converts field values between a native value buffer and .NET objects, choosing the layout by the
 * field definition's type code. ValueToObject reads each type from a fixed byte offset in the
 * buffer and produces strings, numbers, booleans, dates, times, byte arrays or DBNull.
 * ObjectToValue writes the reverse through the buffer's named members, scaling numbers by the
 * field's decimals. FreeMem releases the separately allocated text that a Unicode text buffer
 * points to.
 */
using System;
using System.Runtime.InteropServices;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// This class contains various helper methods used by the Transactional layer.
    /// </summary>
    public sealed class Converter
    {
        /// <summary>
        /// Type codes compared against SimpleFieldDefinition.type; both conversion methods switch
        /// on them.
        /// </summary>
        internal const int FLD_C = 0;
        internal const int FLD_NUMBER = 1;
        internal const int FLD_LOGICAL = 2;
        internal const int FLD_DATE_TIME = 3;
        internal const int FLD_TIME = 4;
        internal const int FLD_NC = 5;
        internal const int FLD_BIN_U = 6;
        internal const int FLD_BIN_S = 7;
        internal const int FLD_BIN_SW = 8;
        internal const int FLD_BIN_UW = 9;
        internal const int FLD_NBINARY = 10;

        public unsafe static object ValueToObject(SimpleFieldDefinition field, x_value_def* value)
        {
            object result;
            switch (field.type)
            {
                case FLD_C:
					// The Unicode pointer is read as a 32-bit int at offset 82, whereas ANSI text
					// begins at the first byte of the buffer and runs to a zero byte.
					if (field.text != 0)
					{
						//value holds a WCHAR* so offset to the right location
						result = new string((char*)*(int*)((byte*)value + 82));
					}
					else
					{
                        // value is really a CHAR*
                        result = new string((sbyte*)value);
                    }
                    break;
                case FLD_NUMBER:
                {
                    int decimals;
                    // Whole numbers become the narrowest integer type for the stored byte count:
                    // one byte gives byte or sbyte, two give ushort or short, three or four give
                    // uint or int, and any other count keeps the double.
                    if ((decimals = field.@decimal) == 0)
                    {
                        if (field.sgned == 0)
                        {
							var number = *(double*)((byte*)value + 86);
                            switch (field.bytes - 1)
                            {
                                case 0:
                                    // Masking keeps only the low bits, so a stored 300 in a
                                    // one-byte field becomes 44.
                                    result = (byte)((uint)number & 255u);
                                    break;
                                case 1:
                                    result = (ushort)((uint)number & 65535u);
                                    break;
                                case 2:
                                case 3:
                                    result = (uint)number;
                                    break;
                                default:
                                    result = number;
                                    break;
                            }
                        }
                        else
						{
							var number = *(double*)((byte*)value + 86);
							switch (field.bytes - 1)
                            {
                                case 0:
                                    result = (sbyte)(int)number;
                                    break;
                                case 1:
                                    result = (short)(int)number;
                                    break;
                                case 2:
                                case 3:
                                    result = (int)number;
                                    break;
                                default:
                                    result = number;
                                    break;
                            }
                        }
                    }
                    else
					{
                        // Scaled values are multiplied by ten to the minus decimals, so 500 stored
                        // with three decimals reads back as 0.5.
                        result = Math.Pow(10, (0 - decimals)) * *(double*)((byte*)value + 86);
                    }
                    break;
                }
                case FLD_LOGICAL:
					// Any nonzero short reads as true.
					result = *(short*)((byte*)value + 94) != 0;
                    break;

                case FLD_DATE_TIME:
				{
					var month = (short*)((byte*)value + 96);
					var day = (short*)((byte*)value + 98);
					var year = *(short*)((byte*)value + 100);
					// A date of all zeros means no value and yields DBNull.
					if (year == 0 && *month == 0 && *day == 0)
					{
						return DBNull.Value;
					}
					// Partial dates are completed in place, so the caller's buffer is changed: a
					// month-year date gets day 1, a month-day date gets year 1900, and a full date
					// with year 0 gets year 1.
					int dateType = field.dateType;
					if (dateType == SimpleFieldDefinition.MonthYear)
					{
						*day = 1;
					}
					else if (dateType == SimpleFieldDefinition.MonthDay)
					{
						*(short*)((byte*)value + 100) = 1900;
					}
					else if (dateType == SimpleFieldDefinition.FullDate && year == 0)
					{
						*(short*)((byte*)value + 100) = (short)DateTime.MinValue.Year;
					}

					object date;
					try
					{
						date = new DateTime(*(short*)((byte*)value + 100), *month, *day);
					}
					catch (ArgumentOutOfRangeException)
					{
						// An out-of-range February day rolls into March, so February 30 becomes
						// March 2 and February 29 in a non-leap year becomes March 1; any other
						// invalid date rethrows.
						if (*month == 2)
						{
							date = new DateTime(*(short*)((byte*)value + 100), 3, *day - 28);
						}
						else
						{
							throw;
						}
					}
					return date;
				}

                case FLD_TIME:
                {
					var hours = (short*)((byte*)value + 102);
					var minutes = (short*)((byte*)value + 104);
					var seconds = (short*)((byte*)value + 106);
					var hundredths = (short*)((byte*)value + 108);
					short hour = *hours;
					// A time of all zeros means no value, so an exact midnight also yields DBNull.
					if (hour == 0 && *minutes == 0 && *seconds == 0 && *hundredths == 0)
					{
						return DBNull.Value;
					}
					// Elapsed-time fields become a TimeSpan and the others a DateTime on 1 January
					// of year 1; hundredths are scaled to milliseconds, so 25 becomes 250.
					if (field.elapsedtime == 1)
					{
						return new TimeSpan(0, hour, *minutes, *seconds, *hundredths * 10);
					}
					return new DateTime(1, 1, 1, hour, *minutes, *seconds, *hundredths * 10);
				}
                case FLD_NC:
                    result = new string((sbyte*)value);
                    break;
                // The binary codes read the same double as numbers: the unsigned code becomes uint
                // and the other three become short.
                case FLD_BIN_U:
                    result = (uint)(*(double*)((byte*)value + 86));
                    break;
                case FLD_BIN_S:
                case FLD_BIN_SW:
                case FLD_BIN_UW:
                    result = (short)(int)(*(double*)((byte*)value + 86));
                    break;
                case FLD_NBINARY:
                {
					// The byte count comes from the definition and the bytes are copied from the
					// pointer stored at offset 82, so that pointer must address at least that many
					// bytes.
					byte[] array = new byte[field.bytes];
					System.Runtime.InteropServices.Marshal.Copy((IntPtr)(*(int*)((byte*)value + 82)), array, 0, field.bytes);
					return array;
				}
                // An unknown type code yields null rather than throwing.
                default:
                    return null;
            }

            return result;
        }

        public unsafe static void FreeMem(SimpleFieldDefinition field, x_value_def* value)
        {
            // Only Unicode text fields own a separately allocated block, the pointer at offset 82,
            // so it should be freed only after ValueToObject has copied the string out.
            if (field.type == 0 && field.text != 0)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)(*(int*)((byte*)value + 82)));
            }
        }

        /// <summary>
        /// Writes a .NET value into a native value buffer according to the field type, the reverse of
        /// ValueToObject; a null or DBNull value leaves the buffer empty.
        /// </summary>
        public unsafe static void ObjectToValue(SimpleFieldDefinition field, object obj, x_value_def* value)
        {
            *value = default(x_value_def);
            if (obj == null || obj is DBNull)
                return;

            switch (field.type)
            {
                case FLD_C:
                case FLD_NC:
                {
                    // Text is encoded with the system's default ANSI code page and cut to 81
                    // bytes, leaving room for the terminator written after it; a 100-byte encoding
                    // keeps only its first 81 bytes.
                    byte[] text = System.Text.Encoding.Default.GetBytes(obj.ToString());
                    int length = Math.Min(text.Length, 81);
                    Marshal.Copy(text, 0, (IntPtr)value->value_text, length);
                    value->value_text[length] = 0;
                    break;
                }
                case FLD_LOGICAL:
                    value->value_logical = (short)(System.Convert.ToBoolean(obj) ? 1 : 0);
                    break;
                case FLD_DATE_TIME:
                {
                    // Only the date part is stored, and any time of day in the value is dropped.
                    DateTime date = System.Convert.ToDateTime(obj);
                    value->value_year = (short)date.Year;
                    value->value_month = (short)date.Month;
                    value->value_day = (short)date.Day;
                    break;
                }
                case FLD_TIME:
                {
                    // A TimeSpan is used directly; anything else is converted to a DateTime and
                    // only its time of day is kept. Milliseconds are cut to hundredths, so 257 ms
                    // stores 25.
                    TimeSpan time = obj is TimeSpan ? (TimeSpan)obj : System.Convert.ToDateTime(obj).TimeOfDay;
                    value->value_hour = (short)time.Hours;
                    value->value_minute = (short)time.Minutes;
                    value->value_second = (short)time.Seconds;
                    value->value_hundredth = (short)(time.Milliseconds / 10);
                    break;
                }
                case FLD_NUMBER:
                    // Stored unscaled: 123.45 with 2 decimals is kept as 12345.
                    value->value_number = System.Convert.ToDouble(obj) * Math.Pow(10, field.@decimal);
                    break;
                default:
                    // Binary and other codes store the plain double without scaling.
                    value->value_number = System.Convert.ToDouble(obj);
                    break;
            }
        }
    }
}
