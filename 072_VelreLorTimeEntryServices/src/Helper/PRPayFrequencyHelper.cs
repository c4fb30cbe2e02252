/*
 * Maps a pay frequency code from 1 to 6 to a fixed count: 52, 26, 24, 12, 2 and 1, in that order.
 */
using VelreLor.AccountingCore.Properties;
using VelreLor.TimeEntryServices.Interfaces.Helper;
using System;

namespace VelreLor.TimeEntryServices.Helper
{
    public class PRPayFrequencyHelper : IPRPayFrequencyHelper
    {
        public byte CalculatePayPeriod(int payFrequency)
        {
            // Codes outside 0 to 6 throw here; 0 passes this check but reaches the default arm and
            // throws the same exception.
            if (payFrequency < 0 || payFrequency > 6)
            {
                throw new InvalidOperationException(ValidationMessages.InvalidFormat);
            }

            return payFrequency switch
            {
                1 => 52,
                2 => 26,
                3 => 24,
                4 => 12,
                5 => 2,
                6 => 1,
                _ => throw new InvalidOperationException(ValidationMessages.InvalidFormat)
            };
        }
    }
}
