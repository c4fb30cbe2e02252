/*
 * Ordinal day of a period: Third to Fifth take 3 to 5, and Last is 100.
 */
namespace MelsaLor.Framework.Constants
{
    public enum SubscriptionDayOrdinal
    {
        First = 1,

        Second = 2,

        Third,

        Fourth,

        Fifth,

        Last = 100
    }
}
