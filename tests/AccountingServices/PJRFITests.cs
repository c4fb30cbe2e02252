/*
 * Tests RFI saving and numbering against an in-memory RFI table behind a mocked repository.
 * RfiRepository answers lookups by index and by job plus sort key, JobRepository makes one job
 * exist, and Descriptions returns each key unchanged. The tests check that a stale stamp refuses a
 * save before any transaction is created. They also check that the next number follows the job's
 * last RFI in sort key order, and that PJSectionedNumberService keeps section widths and builds
 * sort keys that order numbers by value.
 */
using System;
using System.Collections.Generic;
using Moq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Services.PJ;
using VelreLor.AccountingServices.Services.PJ.Validator;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Xunit;

namespace Backend.Tests.AccountingServices
{
    public class PJRFITests
    {
        /// <summary>An RFI table of one job, held in memory and reached through the repository interface.</summary>
        private static Mock<IPJRFIRepository> RfiRepository(params PJRFI[] rows)
        {
            // The rows are copied into one list that every lambda below closes over, so all
            // lookups see the same table.
            var table = new List<PJRFI>(rows);
            var repository = new Mock<IPJRFIRepository>();
            // Lookups by index match RFI_Index only, and Get gives null for an index not in the
            // table, as List.Find does.
            repository.Setup(r => r.Exists(It.IsAny<PJRFIKey>())).Returns((PJRFIKey k) => table.Exists(x => x.RFI_Index == k.RFI_Index));
            repository.Setup(r => r.Get(It.IsAny<PJRFIKey>())).Returns((PJRFIKey k) => table.Find(x => x.RFI_Index == k.RFI_Index));
            repository.Setup(r => r.Get(It.IsAny<PJRFINumberKey>())).Returns((PJRFINumberKey k) =>
            {
                // As the Pervasive repository: no sort key gives the job's last RFI in sort key order.
                var ofJob = table.FindAll(x => x.Job_Index == k.Job_Index);
                // Keys are compared ordinally, so the last entry is the job's highest number only
                // when the keys sort by value, and a job with no RFIs gives null.
                ofJob.Sort((a, b) => string.CompareOrdinal(a.RNUM_Sort_Key, b.RNUM_Sort_Key));
                return k.RNUM_Sort_Key == null ? (ofJob.Count == 0 ? null : ofJob[ofJob.Count - 1]) : ofJob.Find(x => x.RNUM_Sort_Key == k.RNUM_Sort_Key);
            });
            return repository;
        }

        private static Mock<IPJJobRepository> JobRepository(double jobIndex)
        {
            var jobs = new Mock<IPJJobRepository>();
            // Only this index returns a job, and any other index gets the loose mock's default, so
            // GetNextNumber(8) below finds no job.
            jobs.Setup(r => r.Get(jobIndex)).Returns(new PJJob());
            return jobs;
        }

        private static ICustomDescriptionService Descriptions()
        {
            var descriptions = new Mock<ICustomDescriptionService>();
            descriptions.Setup(d => d.GetCustomDescription(It.IsAny<string>())).Returns((string s) => s);
            return descriptions.Object;
        }

        [Fact]
        public void SavingAnRfiWithAStaleDateTimeStampIsRefusedBeforeAnyWrite()
        {
            var stored = new DateTime(2024, 3, 5, 10, 0, 0);
            // The stored RFI has stamp 10:00, while the save below carries 09:30.
            var rfis = RfiRepository(new PJRFI { RFI_Index = 5, Job_Index = 3, Number = "7", RNUM_Sort_Key = "17", DateTimeStamp = stored });
            var jobs = JobRepository(3);
            var numbers = new PJRFINextNumberService(new PJSectionedNumberService(12), Descriptions(), rfis.Object, jobs.Object);
            var validator = new PJRFIFullServiceValidator(Descriptions(), Mock.Of<IPJChangeRequestRepository>(), Mock.Of<ICustomFieldsRepository>(),
                rfis.Object, Mock.Of<IABContactServiceValidator>(), jobs.Object, Mock.Of<IMetadataValidator>());
            var transactions = new Mock<IPervasiveTransactionFactory>();
            var service = new PJRFIFullService(jobs.Object, rfis.Object, Mock.Of<IPJKeyFactoryRepository>(), Mock.Of<IPJDocumentContactRepository>(),
                Mock.Of<IPJRFICustomFieldsService>(), Mock.Of<IPJContactService>(), Mock.Of<IABContactRepository>(), numbers, validator,
                Mock.Of<IPJChangeRequestRepository>(), Mock.Of<ICustomFieldsRepository>(), transactions.Object, Descriptions(), Mock.Of<IPJJCLGroupService>());

            var stale = new PJRFISave { PJRFI = new PJRFI { RFI_Index = 5, Job_Index = 3, Number = "7", DateTimeStamp = stored.AddMinutes(-30) } };
            var refused = Assert.Throws<ServiceValidationException>(() => service.Save(stale));

            // The refusal reports the stored stamp, 10:00, under ExpectedDateTimeStamp.
            Assert.Equal(stored, refused.ErrorInfo["ExpectedDateTimeStamp"]);
            // No transaction was created, so the refusal came before any write.
            transactions.Verify(t => t.CreateTransaction(), Times.Never());
        }

        [Fact]
        public void NextRfiNumberIncrementsTheJobsLastNumberInSortOrder()
        {
            var sections = new PJSectionedNumberService(12);
            // Job 3 holds 9 and 10, while job 4's 50 belongs to another job. As plain strings "10"
            // sorts before "9", so only value-ordered sort keys make 10 the last.
            var rfis = RfiRepository(
                new PJRFI { RFI_Index = 1, Job_Index = 3, Number = "9", RNUM_Sort_Key = sections.SortKey("9") },
                new PJRFI { RFI_Index = 2, Job_Index = 3, Number = "10", RNUM_Sort_Key = sections.SortKey("10") },
                new PJRFI { RFI_Index = 3, Job_Index = 4, Number = "50", RNUM_Sort_Key = sections.SortKey("50") });
            var service = new PJRFINextNumberService(sections, Descriptions(), rfis.Object, JobRepository(3).Object);

            var next = service.GetNextNumber(3);

            // Job 3's last number 10 plus 1 gives 11, and the returned sort key equals the one the
            // service builds for "11".
            Assert.Equal("11", next.Number);
            Assert.Equal(service.GetSortKey("11"), next.RNUMSRTKey);
            // Job 8 has no job record, so no number is made.
            Assert.Throws<ServiceValidationException>(() => service.GetNextNumber(8));
        }

        [Fact]
        public void SectionedNumbersKeepTheirWidthAndSortByValue()
        {
            var sections = new PJSectionedNumberService(12);

            // The last section is incremented with its zero padding kept: 009 becomes 010.
            Assert.Equal("A-010", sections.IncrementLast("A-009"));
            // IncrementFirst raises the first section from 1 to 2 and leaves .9 as it is.
            Assert.Equal("2.9", sections.IncrementFirst("1.9"));
            // The sort keys put A-9 before A-10 ordinally, which the raw strings would not.
            Assert.True(string.CompareOrdinal(sections.SortKey("A-9"), sections.SortKey("A-10")) < 0);
            // Leading zeros give the same key: 007 and 7 sort as one number.
            Assert.Equal(sections.SortKey("007"), sections.SortKey("7"));
        }
    }
}
