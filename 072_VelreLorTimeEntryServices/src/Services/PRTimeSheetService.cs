/*
 * Submits a time sheet DTO as payroll transactions. It checks that data files exist and runs the
 * global validation. It then clears each hour's validation result, upper-cases its type, and runs
 * submit validation. The nested sheets, entries and hours are flattened into one transaction per
 * hour, tagged with 1-based sheet, entry and hour numbers. Transactions that report IsValid are
 * prefilled and validated, and then the transaction service processes the whole list. The mapper
 * turns the processed list back into the returned DTO.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PR;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.LicenseAdmin.Core.Entities;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.TimeEntryServices.Interfaces.Validators;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// Implementation of the TimeSheetService
    /// </summary>
    public class PRTimeSheetService : IPRTimeSheetService
    {
        private readonly IPRTransactionService _prTransactionService;
        private readonly ITimeEntryGlobalValidator _timeEntryGlobalValidator;
        private readonly ITimeEntryValidator _timeEntryValidator;
        private readonly IPRTransactionValidator _prTransactionValidator;
        /// <summary>
        /// The same mapper builds each transaction from a sheet position and later maps the
        /// processed transactions back onto the DTO.
        /// </summary>
        private readonly IPRTransactionDataMapper _mapper;
        private readonly IPRPrefillService _prefillService;

        /// <summary>
        /// Initializes a new instance of the <see cref="PRTimeSheetService"/> class.
        /// </summary>
        /// <param name="prTransactionService">The <see cref="IPRTransactionService"/></param>
        /// <param name="timeEntryGlobalValidator">The <see cref="ITimeEntryGlobalValidator"/>.</param>
        /// <param name="timeEntryValidator">The <see cref="ITimeEntryValidator"/>.</param>
        /// <param name="prTransactionValidator">The <see cref="IPRTransactionValidator"/>.</param>
        /// <param name="prTransactionDataMapper">The <see cref="IPRTransactionDataMapper"/>.</param>
        /// <param name="prPrefillService">The <see cref="IPRPrefillService"/></param>
        public PRTimeSheetService(IPRTransactionService prTransactionService, ITimeEntryGlobalValidator timeEntryGlobalValidator, ITimeEntryValidator timeEntryValidator, IPRTransactionValidator prTransactionValidator, IPRTransactionDataMapper prTransactionDataMapper, IPRPrefillService prPrefillService)
        {
            _prTransactionService = prTransactionService ?? throw new ArgumentNullException(nameof(prTransactionService));
            _timeEntryGlobalValidator = timeEntryGlobalValidator ?? throw new ArgumentNullException(nameof(timeEntryGlobalValidator));
            _timeEntryValidator = timeEntryValidator ?? throw new ArgumentNullException(nameof(timeEntryValidator));
            _prTransactionValidator = prTransactionValidator ?? throw new ArgumentNullException(nameof(prTransactionValidator));
            _mapper = prTransactionDataMapper ?? throw new ArgumentNullException(nameof(prTransactionDataMapper));
            _prefillService = prPrefillService ?? throw new ArgumentNullException(nameof(prPrefillService));
        }

        /// <summary>
        /// Submits the time sheet.
        /// </summary>
        /// <param name="dto">The DTO.</param>
        public PRSTimeSheetDTO SubmitTimeSheet(PRSTimeSheetDTO dto)
        {
            // Data files are checked before any part of the DTO is read or changed.
            _prTransactionValidator.VerifyDataFilesExist();

            _timeEntryGlobalValidator.ValidateTimeSheet(dto);

            foreach (PRSTimeSheetDTO.PRSTimeSheet sheet in dto.Sheet)
            {
                foreach (PRSTimeSheetDTO.Entry entry in sheet.Entries)
                {
                    foreach (PRSTimeSheetDTO.Hour hour in entry.Hours)
                    {
                        // Any validation result already on an hour is dropped before submit
                        // validation and mapping run.
                        hour.Validation = null;
                        // Types are upper-cased with the invariant culture, so "reg" becomes
                        // "REG"; a null type stays null.
                        hour.Type = hour.Type?.ToUpperInvariant();
                    }
                }
            }

            _timeEntryValidator.ValidateTimeSheetForSubmit(dto);

            // Copying into a list runs the yield-based Get once. Without it, each later Where
            // would enumerate Get again and build new transaction objects, so the prefilled ones
            // would not be the ones validated or processed.
            var transactions = new List<AccountingCore.Entities.PRTransaction>(Get(dto));

            foreach (var transaction in transactions.Where(transaction => transaction.IsValid()))
            {
                _prefillService.PrefillDefaultValues(TimeEntryServices.Properties.Resources.DPPApplication, transaction);
            }

            // The IsValid filter is evaluated again here, so this loop covers whatever IsValid
            // reports after prefilling.
            foreach (var transaction in transactions.Where(transaction => transaction.IsValid()))
            {
                _prTransactionValidator.ValidatePRTransaction(transaction);
            }

            // The whole list, including transactions that failed IsValid, goes to the transaction
            // service, and its result replaces the list.
            transactions = _prTransactionService.ProcessTransactions(transactions, Properties.Resources.DPPBatchApplication, Properties.Resources.Task).ToList();

            return _mapper.Map(transactions, dto);
        }
        
        /// <summary>
        /// Lazily yields one transaction per hour. Null sheets are skipped without taking a number.
        /// Entry and hour numbers advance even when the mapper returns null, so they keep
        /// positions: if hour 2 of an entry maps to null, the next hour still gets HourNumber 3.
        /// </summary>
        private IEnumerable<AccountingCore.Entities.PRTransaction> Get(PRSTimeSheetDTO dto)
        {
            var sheetNumber = 0;
            // Only sheets are null-filtered; a null Entries or Hours list inside a sheet would
            // throw when Count is read.
            foreach (var sheet in dto.Sheet.Where(sheet => (sheet != null)))
            {
                var entriesCount = sheet.Entries.Count;
                var entryNumber = 0;
                sheetNumber++;

                for (var entryIndex = 0; entryIndex < entriesCount; entryIndex++)
                {
                    var hoursCount = sheet.Entries[entryIndex].Hours.Count;
                    var hourNumber = 0;
                    entryNumber++;

                    for (var hourIndex = 0; hourIndex < hoursCount; hourIndex++)
                    {
                        hourNumber++;

                        // The mapper gets the sheet and the two indexes, so it reads the entry and
                        // hour itself; a null result means that hour yields no transaction.
                        var result = _mapper.Map(sheet, entryIndex, hourIndex);
                        if (result == null)
                        {
                            continue;
                        }

                        result.SheetNumber = sheetNumber;
                        result.EntryNumber = entryNumber;
                        result.HourNumber = hourNumber;
                        yield return result;
                    }
                }
            }
        }


    }
}
