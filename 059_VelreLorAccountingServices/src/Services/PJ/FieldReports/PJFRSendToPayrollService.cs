/*
 * Collects the field report's payroll time entries that are not yet marked sent, has the validator
 * check them against the pay period, maps each one to a payroll transaction and submits them all
 * in one call. Results are matched back to entries by position. Only entries whose result reports
 * processing are marked sent, stamped with the batch and saved. Entries left unmarked stay
 * eligible for the next call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.PR.Interfaces.Services;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Sends the payroll time entries of a field report that were not sent yet to payroll as interface time
    /// transactions, then marks each entry that payroll took as sent, with the payroll batch it went in.
    /// </summary>
    public class PJFRSendToPayrollService : IPJFRSendToPayrollService
    {
        private readonly IPJFRSendToPayrollServiceValidator _validator;
        private readonly IPJFRSendToPayrollMapper _mapper;
        private readonly IPJFRPayrollTimeFullService _payrollTimeService;
        private readonly IPRInterfaceTimeEntryService _timeEntryService;

        public PJFRSendToPayrollService(IPJFRSendToPayrollServiceValidator validator, IPJFRSendToPayrollMapper mapper,
            IPJFRPayrollTimeFullService payrollTimeService, IPRInterfaceTimeEntryService timeEntryService)
        {
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _payrollTimeService = payrollTimeService ?? throw new ArgumentNullException(nameof(payrollTimeService));
            _timeEntryService = timeEntryService ?? throw new ArgumentNullException(nameof(timeEntryService));
        }

        /// <summary>
        /// Only forwards to the time entry service's Presubmit; SendToPayroll does not call it
        /// itself.
        /// </summary>
        public void PreTransaction()
        {
            _timeEntryService.Presubmit();
        }

        public IEnumerable<PJFRPayrollTimeFull> SendToPayroll(double fieldReportIndex, DateTime? periodBeginDate, DateTime periodEndDate)
        {
            // A missing list is treated as empty, and entries with no payroll time or already sent
            // are dropped, so an entry saved as sent is not submitted again on a rerun for the
            // same report.
            var entries = (_payrollTimeService.GetListByFieldReport(new PJFObservationListDTO { frid = fieldReportIndex })?.List
                ?? Enumerable.Empty<PJFRPayrollTimeFull>())
                .Where(e => e.PayrollTime != null && !e.PayrollTime.Sent_to_Payroll)
                .ToList();
            _validator.ValidateSendToPayroll(entries, periodBeginDate, periodEndDate);

            var transactions = entries.Select(e => _mapper.ToPRTransaction(e, periodBeginDate, periodEndDate)).ToList();
            var results = _timeEntryService.SubmitTransactions(transactions).ToList();

            var sent = new List<PJFRPayrollTimeFull>();
            // Entry i pairs with result i, so the loop relies on results coming back in submission
            // order, and if fewer results come back the trailing entries are left alone. For
            // entries A, B, C with results processed, not processed, processed, only A and C are
            // marked and saved, and B is picked up again next time.
            for (var i = 0; i < entries.Count && i < results.Count; i++)
            {
                // A null Validation counts as not processed.
                if (results[i].Validation?.Processed != true) continue;
                var entry = entries[i];
                entry.PayrollTime.Sent_to_Payroll = true;
                entry.PayrollTime.App_of_Origin_Batch = results[i].ApplicationOfOriginBatch;
                sent.Add(_payrollTimeService.Save(entry));
            }
            return sent;
        }
    }
}
