/*
 * Converts payroll time entries between the time-sheet shape and PRTransaction rows, in both
 * directions. The first Map builds one transaction from a single hour line of a PRSTimeSheet,
 * chosen by entry and hour index, and combines that hour's own details with values taken from the
 * whole sheet: date, employee, job, notes and pay period end. The second Map walks a set of
 * transactions and writes each one back into an existing PRSTimeSheetDTO at the sheet, entry and
 * hour position the row carries, clearing fields it does not fill. Times come in as "H:mm" text
 * and go back out as "HH:mm:ss" through SafeParseTime.
 */
using VelreLor.AccountingCore.DTO;
using static VelreLor.AccountingCore.DTO.PRSTimeSheetDTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.TimeEntryServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelreLor.TimeEntryServices.Helper
{
    public class PRTransactionDataMapper : IPRTransactionDataMapper
    {
        /// <summary>
        /// Reads Entries[entryIndex].Hours[hourIndex] with zero-based indexes that are not
        /// range-checked here, so both must point at existing items.
        /// </summary>
        public PRTransaction Map(PRSTimeSheet prsTimeSheet, int entryIndex, int hourIndex)
        {
            // A null sheet yields null rather than an exception, so callers must handle a null
            // transaction.
            if (prsTimeSheet == null)
            {
                return null;
            }

            var transaction = new PRTransaction();
            var entry = prsTimeSheet.Entries[entryIndex];
            // The hour line must not be null: the HoursExt reads are null-guarded, but
            // Description, Type, Units and Validation are read from the hour directly.
            var hour = entry.Hours[hourIndex];

            transaction.Amount = hour?.HoursExt?.Amount;
            transaction.Category = hour?.HoursExt?.Category;
            transaction.CertifiedClass = hour?.HoursExt?.CertClass;
            // Every transaction built here gets check sequence 1, whatever its position on the
            // sheet.
            transaction.CheckSequence = 1;
            transaction.CostCode = entry.LaborActivityId;
            transaction.Date = prsTimeSheet.Date;
            transaction.Department = hour?.HoursExt?.Department;
            transaction.Description = hour.Description;
            transaction.Employee = prsTimeSheet?.Employee?.id;
            // Equipment ID and cost code stay null when the hour has no Equipment object.
            transaction.EQCostCode = prsTimeSheet?.Entries[entryIndex]?.Hours[hourIndex]?.Equipment?.CostCode;
            transaction.Equipment = prsTimeSheet?.Entries[entryIndex]?.Hours[hourIndex]?.Equipment?.ID;
            // ExpenseAccount here, and Property further down, are set to empty strings, not null.
            transaction.ExpenseAccount = string.Empty;

            // Extra comes from the first hierarchy level whose At equals 1 and whose Type is
            // "JC.Extra" in any letter case, so "jc.extra" also counts; with no such level, or no
            // hierarchy at all, Extra is null.
            var level = prsTimeSheet?
                .Hierarchy?
                .Levels?
                .Where(level => level.At == 1m && level.Type.Equals("JC.Extra", StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();

            transaction.Extra = level?.Text;
            transaction.Job = prsTimeSheet.Project?.id;
            transaction.Local = hour.HoursExt?.Locality;
            transaction.Misc1 = hour.HoursExt?.Misc1;
            transaction.Misc2 = hour.HoursExt?.Misc2;
            transaction.Notes = prsTimeSheet.Notes;
            transaction.PayID = hour.Type;

            // PeriodEndDate is assigned only when the payroll text parses under the current
            // culture; empty or unparsable text leaves the transaction's initial value in place.
            if (!string.IsNullOrEmpty(prsTimeSheet?.Payroll?.PayPeriodEndDate) && DateTime.TryParse(prsTimeSheet.Payroll.PayPeriodEndDate, out DateTime parsed))
            {
                transaction.PeriodEndDate = parsed;
            }

            transaction.Property = string.Empty;

            // Rate, Start and End are set only when HoursExt exists; otherwise they keep the
            // values a new PRTransaction starts with.
            if (hour.HoursExt is not null)
            {
                transaction.Rate = hour.HoursExt.Rate;

                // Only "H:mm" text parses, such as "7:30" or "17:05", and the result carries the
                // current date with that time, so "7:30" becomes 07:30 today. Any other form, null
                // included, throws inside the try, and the empty catch leaves End unset.
                try
                {
                    var endDate = DateTime.ParseExact(hour.HoursExt.End, "H:mm", CultureInfo.CurrentCulture);
                    transaction.End = endDate;
                }
                catch { }

                // Start follows the same rule as End; because each has its own try block, a
                // failure in one does not stop the other.
                try
                {
                    var startDate = DateTime.ParseExact(hour.HoursExt.Start, "H:mm", CultureInfo.CurrentCulture);
                    transaction.Start = startDate;
                }
                catch { }
            }

            // These fields become null when HoursExt is missing, whereas Rate is simply left
            // unassigned in that case.
            transaction.Shift = hour.HoursExt?.Shift;
            transaction.State = hour.HoursExt?.State;
            transaction.UnionClass = hour.HoursExt?.UnionClass;
            transaction.UnionID = hour.HoursExt?.Union;
            transaction.UnionLocal = hour.HoursExt?.UnionLocal;
            transaction.Units = hour.Units;
            transaction.Validation = hour.Validation;
            transaction.WCCode = hour.HoursExt?.WCCode;
            transaction.WCState = hour.HoursExt?.WCState;

            return transaction;
        }

        /// <summary>
        /// Updates the dto in place and returns the same object; null transactions or a null dto
        /// give null. The dto's Sheet, Entries and Hours must already have items at every position
        /// the transactions point to, because only Employee, Equipment and HoursExt objects are
        /// created when missing.
        /// </summary>
        public PRSTimeSheetDTO Map(IEnumerable<PRTransaction> transactions, PRSTimeSheetDTO dto)
        {
            if (transactions == null || dto == null)
            {
                return null;
            }

            // BatchId comes from the first transaction only; an empty sequence sets it to null and
            // leaves every sheet untouched.
            dto.BatchId = transactions.FirstOrDefault()?.ApplicationOfOriginBatch;
            // Company is cleared on every call.
            dto.Company = null;

            foreach (var entity in transactions)
            {
                // Sheet, entry and hour numbers are one-based, so a row with SheetNumber 2,
                // EntryNumber 1 and HourNumber 3 lands in Sheet[1].Entries[0].Hours[2].
                var sheetNumber = entity.SheetNumber - 1;
                var entryNumber = entity.EntryNumber - 1;
                var hourNumber = entity.HourNumber - 1;

                // Sheet-level fields are rewritten for every row on that sheet, so when several
                // rows share a sheet, the last row's Date and employee id win. Shift, Start, End
                // and Notes at sheet level are always cleared.
                dto.Sheet[sheetNumber].Date = entity.Date;
                dto.Sheet[sheetNumber].Shift = null;
                dto.Sheet[sheetNumber].Start = null;
                dto.Sheet[sheetNumber].End = null;
                dto.Sheet[sheetNumber].Notes = null;
                // Only the employee id is kept; the name, title and address fields are nulled for
                // each row.
                if (dto.Sheet[sheetNumber].Employee == null) { dto.Sheet[sheetNumber].Employee = new Employee(); }
                dto.Sheet[sheetNumber].Employee.id = entity.Employee;
                dto.Sheet[sheetNumber].Employee.@ref = null;
                dto.Sheet[sheetNumber].Employee.FamilyName = null;
                dto.Sheet[sheetNumber].Employee.GivenName = null;
                dto.Sheet[sheetNumber].Employee.MiddleNames = null;
                dto.Sheet[sheetNumber].Employee.PrefixTitles = null;
                dto.Sheet[sheetNumber].Employee.SuffixTitles = null;
                dto.Sheet[sheetNumber].Employee.PostalAddress = null;
                dto.Sheet[sheetNumber].Employee.TelecomAddress = null;
                dto.Sheet[sheetNumber].Entries[entryNumber].LaborActivityId = entity.CostCode;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].Description = entity.Description;

                // Equipment is created or updated only when the row has an equipment ID or an
                // equipment cost code; otherwise any Equipment already on the hour is left as it
                // was.
                if (!string.IsNullOrEmpty(entity.Equipment)
                    || !string.IsNullOrEmpty(entity.EQCostCode))
                {
                    if (dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].Equipment == null)
                    {
                        dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].Equipment = new Equipment();
                    }
                    dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].Equipment.ID = entity.Equipment;
                    dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].Equipment.CostCode = entity.EQCostCode;
                }

                // HoursExt is created when missing, so every mapped hour ends up with one.
                if (dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt == null) { dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt = new HoursExt(); }
                // A null or zero amount becomes null; any other amount is rounded to two places
                // with halves away from zero, so 2.125 gives 2.13 and -2.125 gives -2.13.
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.Amount = entity.Amount.IsNullOrZero() ? null : Math.Round(entity.Amount.GetValueOrDefault(), 2, MidpointRounding.AwayFromZero);
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.Category = entity.Category;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.CertClass = entity.CertifiedClass;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.Department = entity.Department;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.Misc1 = entity.Misc1;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.Misc2 = entity.Misc2;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.Rate = entity.Rate;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.State = entity.State;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.WCCode = entity.WCCode;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.Union = entity.UnionID;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.UnionClass = entity.UnionClass;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.UnionLocal = entity.UnionLocal;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.WCState = entity.WCState;
                // Times go out as "HH:mm:ss", a 24-hour clock, so 17:05 is
                // written as "17:05:00". A null time gives an empty string, not null.
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.Start = SafeParseTime(entity.Start);
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.End = SafeParseTime(entity.End);
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.Locality = entity.Local;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].HoursExt.Shift = entity.Shift;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].Type = entity.PayID;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].Units = entity.Units;
                dto.Sheet[sheetNumber].Entries[entryNumber].Hours[hourNumber].Validation = entity.Validation;

                // Project is updated only when the sheet already has one and is never created, so
                // on a sheet without a project the row's Job is not written.
                if (dto.Sheet[sheetNumber].Project != null)
                {
                    dto.Sheet[sheetNumber].Project.id = entity.Job;
                    dto.Sheet[sheetNumber].Project.ProjectId = null;
                    dto.Sheet[sheetNumber].Project.Name = null;
                    dto.Sheet[sheetNumber].Project.Description = null;
                }

                // Payroll expense is cleared only when a Payroll object exists; other payroll
                // fields are left as they were.
                if (dto.Sheet[sheetNumber].Payroll != null)
                {
                    dto.Sheet[sheetNumber].Payroll.Expense = null;
                }
            }

            return dto;
        }

        /// <summary>
        /// Writes only the time of day and drops the date, so a Start parsed from "7:30" by the
        /// first Map comes back as "07:30:00".
        /// </summary>
        private string SafeParseTime(DateTime? date)
        {
            string result = string.Empty;

            if (date.HasValue)
            {
                result = date.Value.ToString("HH:mm:ss", CultureInfo.CurrentCulture);
            }

            return result;
        }
    }
}
