/*
 * Tests three services. A custom-description entry is checked against the sections a field code
 * defines. A setting with a time value is written into a row of the settings table. A change
 * request number lookup first validates the job and the number, and only then asks the repository.
 */
using System;
using System.Collections.Generic;
using Moq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.ApplicationSettings;
using VelreLor.AccountingServices.Services.Common;
using VelreLor.AccountingServices.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Validator;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Xunit;

namespace Backend.Tests.AccountingServices
{
    public class SQLServiceTests
    {
        [Fact]
        public void KeyEntryIsValidOnlyWhenItFillsTheSectionsExactly()
        {
            var repository = new Mock<ICustomDescriptionsSQLRepository>();
            // Section 0's length of 6 equals sections 1 and 2 plus their one punctuation character
            // (3 + 1 + 2), so "ABC-12" fits exactly, "ABC-123" is one too long and "AB" falls
            // short.
            repository.Setup(r => r.GetSectionsForFieldCode(1110, 0)).Returns(new List<SectionInformation>
            {
                new SectionInformation { Section = 0, Length = 6 },
                new SectionInformation { Section = 1, Length = 3, Punctuation = "-" },
                new SectionInformation { Section = 2, Length = 2 },
            });
            var service = new CustomDescriptionSQLService(repository.Object);

            Assert.True(service.IsValidEntryAsync(1110, 0, "ABC-12", 200).Result.Item1);
            var tooLong = service.IsValidEntryAsync(1110, 0, "ABC-123", 10).Result;
            Assert.False(tooLong.Item1);
            // With a limit of 10, the message in Item2 must be present and at most 10 characters
            // long.
            Assert.InRange(tooLong.Item2.Length, 1, 10);
            Assert.False(service.IsValidEntryAsync(1110, 0, "AB", 200).Result.Item1);
        }

        [Fact]
        public void SettingWithATimeValueFillsARowOfTheSettingsTable()
        {
            var table = SettingsService.BuildSettingTable();
            // The builder fills the row it is handed from NewRow, and the test adds the returned
            // row to the table itself.
            table.Rows.Add(SettingsService.BuildSettingDataRow(new Setting { Name = "DayStart", Product = "Mobile", User = "joe", TimeValue = new TimeSpan(7, 30, 0) }, table.NewRow()));

            Assert.Equal(new TimeSpan(7, 30, 0), table.Rows[0]["Time"]);
        }

        [Fact]
        public void ChangeRequestNumberCheckNeedsNumberAndExistingJob()
        {
            var jobs = new Mock<IPJMJobSQLRepository>();
            // Only job J-100 exists; the loose mock answers false for any other job.
            jobs.Setup(j => j.CheckIfJobExist("J-100")).Returns(true);
            var changeRequests = new Mock<IPJChangeRequestSQLRepository>();
            changeRequests.Setup(c => c.CheckIfNumberExist(It.Is<PJChangeRequestExistingNumberDTO>(d => d.ChangeRequestNumber == "CR-7"))).Returns(true);
            // A real job service and validator sit over the job mock, so the change-request
            // validator checks the job through them.
            var jobService = new VelreLor.AccountingServices.Services.PJMJobSQLService(jobs.Object, new PJMJobSQLServiceValidator(jobs.Object));
            var service = new PJChangeRequestSQLService(changeRequests.Object, Mock.Of<IPJDAddOnSQLRepository>(),
                new PJChangeRequestSQLServiceValidator(jobService, changeRequests.Object));

            var taken = service.CheckIfNumberExist(new PJChangeRequestExistingNumberDTO { Job = "J-100", ChangeRequestNumber = "CR-7" });
            Assert.True(taken.Exist);
            Assert.False(string.IsNullOrEmpty(taken.Message));
            Assert.False(service.CheckIfNumberExist(new PJChangeRequestExistingNumberDTO { Job = "J-100", ChangeRequestNumber = "CR-8" }).Exist);
            // An unknown job, or a blank number, throws a ValidationException instead of returning
            // a result.
            Assert.Throws<ValidationException>(() => service.CheckIfNumberExist(new PJChangeRequestExistingNumberDTO { Job = "J-999", ChangeRequestNumber = "CR-8" }));
            Assert.Throws<ValidationException>(() => service.CheckIfNumberExist(new PJChangeRequestExistingNumberDTO { Job = "J-100", ChangeRequestNumber = " " }));
            // The repository is never asked about either invalid input, so validation runs before
            // the lookup.
            changeRequests.Verify(c => c.CheckIfNumberExist(It.Is<PJChangeRequestExistingNumberDTO>(d => d.Job != "J-100" || d.ChangeRequestNumber == " ")), Times.Never);
        }
    }
}
