/*
 * Contract for an entity holding fiscal period ending dates: one PeriodEndingDate plus four groups
 * of thirteen numbered slots, suffixed 2YrsAgo, 1YrAgo, Current and Future, for 53 properties in
 * all. Every property is a nullable DateTime with get and set, so any slot can be empty and
 * readers must test HasValue before using the date. Within a group, the digits after PeriodEnd are
 * the slot number followed by the group suffix.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// DAL interface for GLFiscalEntity.
    /// </summary>
    public interface IGLFiscalEntity
    {
        /// <summary>
        /// Stands apart from the four numbered groups; nothing in the interface ties it to any one
        /// slot.
        /// </summary>
        System.Nullable<DateTime> PeriodEndingDate { get; set; }

        /// <summary>
        /// Group 2YrsAgo starts here: read PeriodEnd12YrsAgo as slot 1 and PeriodEnd132YrsAgo as
        /// slot 13, not as twelve or one hundred thirty-two years.
        /// </summary>
        System.Nullable<DateTime> PeriodEnd12YrsAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd22YrsAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd32YrsAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd42YrsAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd52YrsAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd62YrsAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd72YrsAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd82YrsAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd92YrsAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd102YrsAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd112YrsAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd122YrsAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd132YrsAgo { get; set; }

        /// <summary>
        /// Group 1YrAgo, with singular Yr: PeriodEnd11YrAgo is slot 1 and PeriodEnd131YrAgo is slot
        /// 13.
        /// </summary>
        System.Nullable<DateTime> PeriodEnd11YrAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd21YrAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd31YrAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd41YrAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd51YrAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd61YrAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd71YrAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd81YrAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd91YrAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd101YrAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd111YrAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd121YrAgo { get; set; }

        System.Nullable<DateTime> PeriodEnd131YrAgo { get; set; }

        /// <summary>
        /// Group Current, slots 1 to 13, with the number directly before the suffix.
        /// </summary>
        System.Nullable<DateTime> PeriodEnd1Current { get; set; }

        System.Nullable<DateTime> PeriodEnd2Current { get; set; }

        System.Nullable<DateTime> PeriodEnd3Current { get; set; }

        System.Nullable<DateTime> PeriodEnd4Current { get; set; }

        System.Nullable<DateTime> PeriodEnd5Current { get; set; }

        System.Nullable<DateTime> PeriodEnd6Current { get; set; }

        System.Nullable<DateTime> PeriodEnd7Current { get; set; }

        System.Nullable<DateTime> PeriodEnd8Current { get; set; }

        System.Nullable<DateTime> PeriodEnd9Current { get; set; }

        System.Nullable<DateTime> PeriodEnd10Current { get; set; }

        System.Nullable<DateTime> PeriodEnd11Current { get; set; }

        System.Nullable<DateTime> PeriodEnd12Current { get; set; }

        System.Nullable<DateTime> PeriodEnd13Current { get; set; }

        /// <summary>
        /// Group Future, slots 1 to 13; PeriodEnd13Future is the last property.
        /// </summary>
        System.Nullable<DateTime> PeriodEnd1Future { get; set; }

        System.Nullable<DateTime> PeriodEnd2Future { get; set; }

        System.Nullable<DateTime> PeriodEnd3Future { get; set; }

        System.Nullable<DateTime> PeriodEnd4Future { get; set; }

        System.Nullable<DateTime> PeriodEnd5Future { get; set; }

        System.Nullable<DateTime> PeriodEnd6Future { get; set; }

        System.Nullable<DateTime> PeriodEnd7Future { get; set; }

        System.Nullable<DateTime> PeriodEnd8Future { get; set; }

        System.Nullable<DateTime> PeriodEnd9Future { get; set; }

        System.Nullable<DateTime> PeriodEnd10Future { get; set; }

        System.Nullable<DateTime> PeriodEnd11Future { get; set; }

        System.Nullable<DateTime> PeriodEnd12Future { get; set; }

        System.Nullable<DateTime> PeriodEnd13Future { get; set; }
    }
}
