/*
 * Months numbered 1 to 12, the same numbers DateTime.Month returns.
 */
using System.ComponentModel.DataAnnotations;

namespace MelsaLor.Framework.Constants
{
    public enum TelteraMonthInYear
    {
        January = 1,
        February,
        March,
        April,
        May,
        June,
        July,
        August,
        September,
        October,
        November,
        December,
    }
}
