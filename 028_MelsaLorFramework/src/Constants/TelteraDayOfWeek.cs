/*
 * Days numbered from 1 (Sunday) to 7 (Saturday), one above System.DayOfWeek.
 */
namespace MelsaLor.Framework.Constants
{
    public enum TelteraDayOfWeek
    {
        Sunday = 1,
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday
    }
}
