using System;
using System.Collections.Generic;
using Moq;
using VelreLor.Accounting;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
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
            batchRepository.Setup(r => r.Add(It.IsAny<JCBatch>())).Callback((JCBatch b) => batches.Add(b));
            var controls = new Mock<IPJMProcessingControlsRepository>();
            controls.Setup(c => c.GetBatchAndIncrement()).Returns("000042");
            var service = new JCTBatchService(batchRepository.Object, Mock.Of<IJCTransactionRepository>(), Mock.Of<IJCMasterRepository>(),
                new Lazy<IPJMProcessingControlsRepository>(() => controls.Object), new Lazy<ICustomDescriptionService>(Mock.Of<ICustomDescriptionService>),
                Mock.Of<IRolesProviderService>());

            var batch = service.CreateBatchForJCTransactionForFieldReports();
            service.UpdateBatchTotals(ref batch, 3, 450.0);

            Assert.Same(batch, Assert.Single(batches));
            Assert.Equal("000042", service.LastBatch);
            Assert.Equal("PJ", batch.ApplicationofOrigin);
            // JC posting takes batch sources 01, 05 and 07; field reports post as 07.
            Assert.Equal(7, batch.Source);
            Assert.Equal(3u, batch.TransactionsPosted);
            Assert.Equal(450.0, batch.AmountPosted);
            batchRepository.Verify(r => r.Update(batch));
        }
    }
}
