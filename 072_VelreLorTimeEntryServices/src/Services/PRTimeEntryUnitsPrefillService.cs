/*
 * Fills in units as the hours between start and end when units are unset. Both the units and any
 * adjusted end time are written back to the transaction. Units stay unchanged when either time is
 * missing.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;
using System;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRTimeEntryUnitsPrefillService : IPRUnitsPrefillService
    {
        /// <summary>
        /// Units defaults to the difference between the start and end time fields. By default we assume the end time is later than the start.
        /// </summary>
        public double? PrefillUnits(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            if (transactionItem.Units.IsNullOrZero())
            {
                if (transactionItem.End != null)
                {
                    if (transactionItem.Start != null)
                    {
                        // A negative span is adjusted. An end before noon with a start after noon
                        // moves the end to the next day, so 22:00 to 06:00 gives 8 hours. Any
                        // other negative span adds 12 hours, so 09:00 to 05:00 becomes 09:00 to
                        // 17:00, which is 8 hours.
                        if ((transactionItem.End.Value - transactionItem.Start.Value).TotalHours < 0 )
                        {
                            // A start hour of exactly 12 is not after noon here, so it takes the
                            // 12-hour branch.
                            if (transactionItem.End.Value.Hour < 12 && transactionItem.Start.Value.Hour > 12)
                            {
                                transactionItem.End = transactionItem.End.Value.AddDays(1);
                            }
                            else
                            {
                                transactionItem.End = transactionItem.End.Value.AddHours(12);
                            }
                        }

                        transactionItem.Units = (transactionItem.End.Value - transactionItem.Start.Value).TotalHours;
                    }
                }
            }
            return transactionItem.Units;
        }
    }
}
