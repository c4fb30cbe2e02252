/*
 * Tests the JC batch path for field reports. JCTBatchService takes its batch number from the PJ
 * processing controls, updates the batch totals and posts the batch through a posting service
 * obtained from a factory. PJFRFieldReportFullService finalizes a report into JC transactions in
 * such a batch. Repository mocks copy added batches and transactions into lists through Add
 * callbacks, so the tests can count and inspect them. FinalizeService builds a real
 * JCTBatchService and validator around mocks, so Finalize runs the concrete batch code. The tests
 * expect a stale stamp or an already finalized report to be refused before any batch is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using VelreLor.Accounting;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Services.PJ;
using VelreLor.AccountingServices.Services.PJ.Validator;
using VelreLor.AccountingServices.Services.JC;
using VelreLor.Mobile.RolesProviderService;
using Xunit;

namespace Backend.Tests.AccountingServices
{
    public class JCTBatchTests
    {
        [Fact]
        public void AFieldReportBatchTakesThePJBatchNumberAndCarriesItsTotals()
        {
            var batches = new List<JCBatch>();
            var batchRepository = new Mock<IJCBatchRepository>();
            // Every batch passed to Add lands in the list, so Assert.Single later proves that
            // exactly one batch was added.
            batchRepository.Setup(r => r.Add(It.IsAny<JCBatch>())).Callback((JCBatch b) => batches.Add(b));
            var controls = new Mock<IPJMProcessingControlsRepository>();
            // The test expects this value both as LastBatch and as the batch number, so the number
            // comes from the PJ processing controls.
            controls.Setup(c => c.GetBatchAndIncrement()).Returns("000042");
            // The controls are wrapped in Lazy, so they are resolved only when the service asks
            // for a number; the lambda returns the configured mock each time.
            var service = new JCTBatchService(batchRepository.Object, Mock.Of<IJCTransactionRepository>(), Mock.Of<IJCMasterRepository>(),
                new Lazy<IPJMProcessingControlsRepository>(() => controls.Object), new Lazy<ICustomDescriptionService>(Mock.Of<ICustomDescriptionService>),
                Mock.Of<IRolesProviderService>());

            var batch = service.CreateBatchForJCTransactionForFieldReports();
            // The batch is passed by ref; the 3 transactions and the 450.0 amount must come back
            // as TransactionsPosted and AmountPosted.
            service.UpdateBatchTotals(ref batch, 3, 450.0);

            // Assert.Same over Assert.Single checks that Add ran once and that the returned batch
            // is the instance that was added.
            Assert.Same(batch, Assert.Single(batches));
            Assert.Equal("000042", service.LastBatch);
            Assert.Equal("PJ", batch.ApplicationofOrigin);
            // JC posting takes batch sources 01, 05 and 07; field reports post as 07.
            Assert.Equal(7, batch.Source);
            Assert.Equal(3u, batch.TransactionsPosted);
            Assert.Equal(450.0, batch.AmountPosted);
            // Verify with no Times argument only requires that Update ran at least once with this
            // batch.
            batchRepository.Verify(r => r.Update(batch));
        }

        [Fact]
        public void APostReportsSuccessWhenJCReturnsNoErrorAndErrorFromJCOtherwise()
        {
            // The posting mock below is set up for exactly these three values, so PostJCBatch must
            // pass the key's origin, batch and source through unchanged.
            var key = new JCBatchKey { ApplicationofOrigin = "PJ", Batch = "000042", Source = 7 };
            var batchRepository = new Mock<IJCBatchRepository>();
            // The batch exists and the user holds "JC > Post Entries", so PostJCBatch can get as
            // far as the posting service.
            batchRepository.Setup(r => r.Exists(key)).Returns(true);
            var roles = new Mock<IRolesProviderService>();
            roles.Setup(r => r.AuthorizeForCurrentUser("JC > Post Entries")).Returns(true);
            var service = new JCTBatchService(batchRepository.Object, Mock.Of<IJCTransactionRepository>(), Mock.Of<IJCMasterRepository>(),
                new Lazy<IPJMProcessingControlsRepository>(Mock.Of<IPJMProcessingControlsRepository>), new Lazy<ICustomDescriptionService>(Mock.Of<ICustomDescriptionService>),
                roles.Object);
            var posting = new Mock<IJCPostingService>();
            var factory = new Mock<IJCPostingServiceFactory>();
            factory.Setup(f => f.GetService()).Returns(posting.Object);
            // Moq captures the out values at setup time, so the mock hands back an empty error and
            // this journal name.
            string error = "", journal = "JCJ000042.txt";
            posting.Setup(p => p.PostOneJCBatchWithJournal("PJ", "000042", 7, out error, out journal));

            // With an empty error the result is PostSuccussful, and the journal path comes back
            // from the posting call.
            Assert.Equal(JCPostStatus.PostSuccussful, service.PostJCBatch(key, factory.Object, out var postError, out var journalPath));
            Assert.Equal("", postError);
            Assert.Equal("JCJ000042.txt", journalPath);

            error = "Batch is out of balance.";
            // Reassigning error on its own would not change the captured value; this new setup
            // with the same arguments replaces the first one.
            posting.Setup(p => p.PostOneJCBatchWithJournal("PJ", "000042", 7, out error, out journal));
            // A non-empty error from the posting call gives ErrorFromJC, and the message is handed
            // back to the caller.
            Assert.Equal(JCPostStatus.ErrorFromJC, service.PostJCBatch(key, factory.Object, out postError, out _));
            Assert.Equal("Batch is out of balance.", postError);
        }

        /// <summary>
        /// This is the report's stored stamp; a caller passing an older value holds a stale copy.
        /// </summary>
        private static readonly DateTime Stamp = new DateTime(2026, 3, 2, 9, 30, 0);

        /// <summary>
        /// Wires a full service around report index 5. Only a key with that index returns the
        /// report, and added batches and transactions go into the caller's lists.
        /// </summary>
        private static PJFRFieldReportFullService FinalizeService(PJFRFieldReport report, List<JCBatch> batches, List<JCTransaction> transactions)
        {
            var reports = new Mock<IPJFRFieldReportRepository>();
            reports.Setup(r => r.Get(It.Is<PJFRFieldReportKey>(k => k.Field_Report_Index == 5))).Returns(report);
            var contexts = new Mock<IPJFRFieldReportParentContextRepository>();
            contexts.Setup(r => r.Get(It.IsAny<PJFRFieldReportParentContextKey>()))
                .Returns(() => new PJFRFieldReportParentContext { Field_Report_Index = 5, DateTimeStamp = report.DateTimeStamp });
            var activities = new Mock<IPJFRWorkActivitiesRepository>();
            // The index is passed as a double. The first activity gives only a percent complete;
            // the second also sets 25 production units in place.
            activities.Setup(r => r.GetListByFieldReport(5d)).Returns(new[]
            {
                new PJFRWorkActivities { Field_Report_Index = 5, Cost_Code = "01-100", Category = "L", Percent_Complete = 40 },
                new PJFRWorkActivities { Field_Report_Index = 5, Cost_Code = "02-200", Category = "M", Percent_Complete = 10, Production_Units_in_Place = 25 }
            });
            var jcTransactions = new Mock<IJCTransactionRepository>();
            jcTransactions.Setup(r => r.Add(It.IsAny<JCTransaction>())).Callback((JCTransaction t) => transactions.Add(t));
            var batchRepository = new Mock<IJCBatchRepository>();
            batchRepository.Setup(r => r.Add(It.IsAny<JCBatch>())).Callback((JCBatch b) => batches.Add(b));
            var controls = new Mock<IPJMProcessingControlsRepository>();
            // Each transaction written by Finalize is expected to carry this batch number.
            controls.Setup(c => c.GetBatchAndIncrement()).Returns("000043");
            // The batch service and the full service share one transaction repository, so every
            // added transaction reaches the same list.
            var batchService = new JCTBatchService(batchRepository.Object, jcTransactions.Object, Mock.Of<IJCMasterRepository>(),
                new Lazy<IPJMProcessingControlsRepository>(() => controls.Object), new Lazy<ICustomDescriptionService>(Mock.Of<ICustomDescriptionService>),
                Mock.Of<IRolesProviderService>());
            var validator = new PJFRFieldReportFullServiceValidator(reports.Object, contexts.Object, Mock.Of<IRolesProviderService>(),
                Mock.Of<IABContactServiceValidator>(), Mock.Of<IPJJobRepository>(), Mock.Of<IJCMJobRepository>(),
                Mock.Of<ICustomDescriptionService>(), Mock.Of<IMetadataValidator>());
            return new PJFRFieldReportFullService(reports.Object, activities.Object, jcTransactions.Object, batchService, validator);
        }

        [Fact]
        public void FinalizingAFieldReportRecordsItsWorkActivitiesInAFieldReportBatch()
        {
            var report = new PJFRFieldReport { Field_Report_Index = 5, Job = "J-100", Date = new DateTime(2026, 3, 1), DateTimeStamp = Stamp };
            var batches = new List<JCBatch>();
            var transactions = new List<JCTransaction>();

            // Passing the report's own stamp means the validator sees a current copy.
            var batch = FinalizeService(report, batches, transactions).Finalize(5, Stamp);

            Assert.Same(batch, Assert.Single(batches));
            // Two activities yield three transactions: one percent complete each, plus production
            // units for the second.
            Assert.Equal(3u, batch.TransactionsPosted);
            // Order matters here: both percent-complete rows come first, in activity order, then
            // the production-units row, which carries 25 units and cost code 02-200.
            Assert.Equal(new[] { JCTransactionTypes.PercentComplete, JCTransactionTypes.PercentComplete, JCTransactionTypes.ProdUnitsInPlace },
                transactions.Select(t => t.TransactionType).ToArray());
            Assert.All(transactions, t => Assert.Equal("J-100", t.Job));
            Assert.All(transactions, t => Assert.Equal("000043", t.Batch));
            Assert.Equal(25.0, transactions.Last().Units);
            Assert.Equal("02-200", transactions.Last().CostCode);
            // Finalize marks the report instance that the repository returned.
            Assert.True(report.Finalized);
        }

        [Fact]
        public void AStaleStampOrAFinalizedReportIsRefusedBeforeAnyBatch()
        {
            var report = new PJFRFieldReport { Field_Report_Index = 5, Job = "J-100", DateTimeStamp = Stamp };
            var batches = new List<JCBatch>();
            var service = FinalizeService(report, batches, new List<JCTransaction>());

            // A stamp one second older than the stored one is refused; ThrowsAny accepts any
            // exception type.
            Assert.ThrowsAny<Exception>(() => service.Finalize(5, Stamp.AddSeconds(-1)));
            // Now the stamp matches, so only the finalized flag can cause the second refusal.
            report.Finalized = true;
            Assert.ThrowsAny<Exception>(() => service.Finalize(5, Stamp));
            // Neither refused call added a batch, so both checks run before batch creation.
            Assert.Empty(batches);
        }
    }
}
