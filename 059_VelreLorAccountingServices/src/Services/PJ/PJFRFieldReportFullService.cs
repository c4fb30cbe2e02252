/*
 * Reads field reports as PJFRFieldReportFull wrappers, adds, updates and removes them, and
 * finalizes them into JC. A save that turns Finalized on first stores the report with the flag
 * still off. Finalize then writes one JC transaction for each nonzero percent complete or
 * production units in place value of the report's work activities into a new field report batch
 * and sets the flag. The calling save posts that batch and re-reads the report. Reads by key,
 * sorted lists, removals, saves and finalizing go through the validator first; the list reads by
 * limit and by job do not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Field report headers: reading, saving, removing and finalizing. Finalizing records the
    /// report's work activities (percent complete and production units in place) in JC through a
    /// field report batch.
    /// </summary>
    public class PJFRFieldReportFullService : IPJFRFieldReportFullService
    {
        private readonly IPJFRFieldReportRepository _fieldReportRepository;
        private readonly IPJFRWorkActivitiesRepository _workActivitiesRepository;
        private readonly IJCTransactionRepository _jcTransactionRepository;
        private readonly IJCTBatchService _batchService;
        private readonly IPJFRFieldReportFullServiceValidator _validator;

        public PJFRFieldReportFullService(IPJFRFieldReportRepository fieldReportRepository, IPJFRWorkActivitiesRepository workActivitiesRepository,
            IJCTransactionRepository jcTransactionRepository, IJCTBatchService batchService, IPJFRFieldReportFullServiceValidator validator)
        {
            _fieldReportRepository = fieldReportRepository ?? throw new ArgumentNullException(nameof(fieldReportRepository));
            _workActivitiesRepository = workActivitiesRepository ?? throw new ArgumentNullException(nameof(workActivitiesRepository));
            _jcTransactionRepository = jcTransactionRepository ?? throw new ArgumentNullException(nameof(jcTransactionRepository));
            _batchService = batchService ?? throw new ArgumentNullException(nameof(batchService));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
        }

        public PJFRFieldReportFull Get(double frid)
        {
            // Wraps the index in a key so this overload shares the key overload's validation.
            return Get(new PJFRFieldReportKey { Field_Report_Index = frid });
        }

        public PJFRFieldReportFull Get(PJFRFieldReportKey key)
        {
            _validator.ValidateGet(key);
            // A report the repository does not return comes back as null, not as an exception.
            return ToFull(_fieldReportRepository.Get(key));
        }

        public IEnumerable<PJFRFieldReportFull> GetList(int? limit)
        {
            // Without a limit every report is returned, and the wrapping runs lazily as the result
            // is enumerated.
            return (limit.HasValue ? _fieldReportRepository.GetList(limit.Value) : _fieldReportRepository.GetList()).Select(ToFull);
        }

        public IEnumerable<PJFRFieldReportFull> GetList(int skip, PJFieldReportSortOptions sortKey, SortDirection sortDirection = SortDirection.Ascending, int? take = null)
        {
            _validator.ValidateGetList(take, skip);
            return _fieldReportRepository.GetList(take, skip, sortDirection, sortKey).Select(ToFull);
        }

        public IEnumerable<PJFRFieldReportFull> GetListByJob(string job, int? limit)
        {
            return (limit.HasValue ? _fieldReportRepository.GetListByJob(job, limit.Value) : _fieldReportRepository.GetListByJob(job)).Select(ToFull);
        }

        public void Remove(PJFRFieldReportFull fullEntity)
        {
            _validator.ValidateRemove(fullEntity);
            // Only the header is removed, addressed by the primary key of the entity the caller
            // passes.
            _fieldReportRepository.Remove(fullEntity.FieldReport.PrimaryKey);
        }

        /// <summary>
        /// A save that finalizes a report records its work activities in JC and posts that batch.
        /// </summary>
        public PJFRFieldReportFull Save(PJFRFieldReportSave entity, IJCPostingServiceFactory jcPostingServiceFactory)
        {
            _validator.ValidateSave(entity);
            var isNew = entity.FieldReport.Field_Report_Index == 0;
            // Finalizing means the caller asks for Finalized and the report is either new or
            // stored unfinalized. Re-saving an already finalized report does not finalize it
            // again.
            var finalizing = entity.FieldReport.Finalized && (isNew || !_fieldReportRepository.Get(entity.FieldReport.PrimaryKey).Finalized);
            // While finalizing, the flag is saved as false so that Finalize, which refuses a
            // report that is already finalized, accepts it and sets the flag itself.
            entity.FieldReport.Finalized = entity.FieldReport.Finalized && !finalizing;
            var saved = Save(entity, isNew);
            if (finalizing)
            {
                // Finalize's concurrency check is given the stamp that the save just wrote.
                var batch = Finalize((long)saved.FieldReport.Field_Report_Index, saved.FieldReport.DateTimeStamp);
                if (batch != null)
                {
                    // Posting happens only when Finalize produced a batch, and the posting's
                    // outputs are discarded.
                    _batchService.PostJCBatch(batch.PrimaryKey, jcPostingServiceFactory, out _, out _);
                }
                // The report is re-read so the result carries the Finalized flag and stamp that
                // Finalize wrote.
                saved = Get(saved.FieldReport.PrimaryKey);
            }
            return saved;
        }

        public PJFRFieldReportFull Save(PJFRFieldReportSave entity, bool isNewFieldReport)
        {
            // This overload does no finalizing. Both branches stamp the report with the local time
            // just before it is written.
            if (isNewFieldReport)
            {
                _validator.ValidateAdd(entity);
                entity.FieldReport.DateTimeStamp = DateTime.Now;
                _fieldReportRepository.Add(entity.FieldReport);
            }
            else
            {
                _validator.ValidateUpdate(entity);
                entity.FieldReport.DateTimeStamp = DateTime.Now;
                _fieldReportRepository.Update(entity.FieldReport);
            }
            // The result wraps the same entity object the caller passed.
            return ToFull(entity.FieldReport);
        }

        /// <summary>
        /// Refuses a report that is missing, already finalized or changed since the caller's stamp;
        /// returns null when no work activity has anything to record.
        /// </summary>
        public JCBatch Finalize(long index, DateTime timestamp)
        {
            var key = new PJFRFieldReportKey { Field_Report_Index = index };
            // FieldReportExists hands back the stored report, which is the object updated at the
            // end.
            _validator.FieldReportExists(key, out var fieldReport);
            _validator.ValidateConcurrency(new PJFRFieldReportParentContext { Field_Report_Index = index, DateTimeStamp = timestamp });
            _validator.ValidateUpdateForDPP(null, fieldReport);

            // Each activity gives up to two lines, one per JC transaction type, and zero values
            // are dropped. An activity with Percent_Complete 40 and Production_Units_in_Place 0
            // yields only a percent complete line of 40 units.
            var lines = _workActivitiesRepository.GetListByFieldReport(index)
                .SelectMany(a => new[]
                {
                    Tuple.Create(a, JCTransactionTypes.PercentComplete, a.Percent_Complete),
                    Tuple.Create(a, JCTransactionTypes.ProdUnitsInPlace, a.Production_Units_in_Place)
                })
                .Where(l => l.Item3 != 0)
                .ToList();

            // With no lines no batch is created, yet the report is still marked finalized and null
            // is returned.
            JCBatch batch = null;
            if (lines.Any())
            {
                batch = _batchService.CreateBatchForJCTransactionForFieldReports();
                // Sequences start at 1 within the batch and follow the order of the lines.
                uint sequence = 0;
                foreach (var line in lines)
                {
                    var transaction = new JCTransaction();
                    // Repository defaults are applied first, so the fields set after them override
                    // them.
                    _jcTransactionRepository.Initialize(transaction);
                    transaction.Job = fieldReport.Job;
                    transaction.Extra = line.Item1.Extra;
                    transaction.CostCode = line.Item1.Cost_Code;
                    transaction.Category = line.Item1.Category;
                    transaction.TransactionType = line.Item2;
                    transaction.Sequence = ++sequence;
                    transaction.TransactionDate = fieldReport.Date;
                    transaction.AccountingDate = fieldReport.Date;
                    transaction.Description = line.Item1.Description;
                    transaction.Units = line.Item3;
                    // These batch identifiers tie each transaction to the batch created above.
                    transaction.ApplicationofOrigin = batch.ApplicationofOrigin;
                    transaction.Batch = batch.Batch;
                    transaction.Source = batch.Source;
                    _jcTransactionRepository.Add(transaction);
                }
                // Totals record the line count and an amount of 0, since these transactions set
                // units and no amount.
                _batchService.UpdateBatchTotals(ref batch, (uint)lines.Count, 0.0);
            }

            // The flag is set only after every transaction is written, and the fresh stamp becomes
            // the value the next concurrency check compares against.
            fieldReport.Finalized = true;
            fieldReport.DateTimeStamp = DateTime.Now;
            _fieldReportRepository.Update(fieldReport);
            return batch;
        }

        private static PJFRFieldReportFull ToFull(PJFRFieldReport fieldReport)
        {
            // A null report maps to null, so callers see a missing report as null.
            return fieldReport == null ? null : new PJFRFieldReportFull { FieldReport = fieldReport };
        }
    }
}
