/*
 * Runs payroll time-entry submission for the interface path. It checks that data files exist,
 * fills defaults on each valid transaction and validates each valid transaction. It then hands the
 * whole collection to the transaction service with the "PJ" application and a task string taken
 * from resources. Presubmit runs only the file check.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.PR;
using VelreLor.AccountingServices.PR.Interfaces.Services;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Validators;
using VelreLor.TimeEntryServices.Properties;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Services
{
    public class PRInterfaceTimeEntryService : IPRInterfaceTimeEntryService
    {
        private readonly IPRTransactionService _prTransactionService;
        private readonly IPRTransactionValidator _prTransactionValidator;
        private readonly IPRPrefillService _prefillService;

        public PRInterfaceTimeEntryService(
            IPRTransactionService prTransactionService, 
            IPRTransactionValidator prTransactionValidator,
            IPRPrefillService prefillService)
        {
            _prTransactionService = prTransactionService;
            _prTransactionValidator = prTransactionValidator;
            _prefillService = prefillService;
        }

        public void Presubmit()
        {
            _prTransactionValidator.VerifyDataFilesExist();
        }

        public IEnumerable<PRTransaction> SubmitTransactions(IEnumerable<PRTransaction> transactions)
        {
            if (transactions == null)
                return null;

            _prTransactionValidator.VerifyDataFilesExist();

            // The collection is enumerated separately for prefill, validation and processing, so
            // it must yield the same objects each time or the prefilled values are lost. IsValid
            // is evaluated again on each pass, so a transaction whose validity changes during
            // prefill is included or skipped accordingly by the later passes.
            foreach (var transaction in transactions.Where(transaction => transaction.IsValid()))
            {
                _prefillService.PrefillDefaultValues("PJ", transaction);
            }

            foreach (var transaction in transactions.Where(transaction => transaction.IsValid()))
            {
                _prTransactionValidator.ValidatePRTransaction(transaction);
            }

            return _prTransactionService.ProcessTransactions(transactions, "PJ", Resources.Task).ToList();
        }
    }
}
