/*
 * Builds the time entry services in a Unity container, first by convention registration and then
 * with explicit bindings, and submits time sheets and lookups through them. Every public
 * repository interface of the data assemblies, plus the virtual data folder, is answered from one
 * InMemoryTables, and the file connection from an InMemoryPervasiveConnect. The tests check
 * several paths: the prefill and posting of a good hour beside a refused one, equipment refused
 * while licensing refuses it, the cost code lookup's filtering and count, and the mapper's 24-hour
 * times. A last test covers the category prefill from the pay id. Each test seeds only the rows
 * its path reads before the container is built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.Interfaces.Service.PR;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Interfaces;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.TimeEntryServices.Interfaces.Validators;
using VelreLor.TimeEntryServices.Services;
using Xunit;

namespace Backend.Tests.TimeEntry
{
    /// <summary>
    /// Time sheets submitted through the services as DppApi's container builds them (convention
    /// registration of the VelreLor classes, then its time entry registrations), with the Pervasive
    /// tables and connection handed in from memory. The licence server stand-in refuses.
    /// </summary>
    public class TimeSheetSubmitTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for every test, so each test gets its own
        /// folder under the temp path.
        /// </summary>
        readonly string _dataRoot = Path.Combine(Path.GetTempPath(), "timeentry-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// For the same reason each test starts from empty tables and answers.
        /// </summary>
        readonly InMemoryTables _tables = new InMemoryTables();

        public TimeSheetSubmitTests()
        {
            Directory.CreateDirectory(_dataRoot);
            // The process-wide variable is set before any container is built and cleared again in
            // Dispose.
            Environment.SetEnvironmentVariable("Sage.DataRoot", _dataRoot);
        }

        public void Dispose()
        {
            // The variable is cleared before the folder is deleted, so nothing is left pointing at
            // a removed path.
            Environment.SetEnvironmentVariable("Sage.DataRoot", null);
            Directory.Delete(_dataRoot, true);
        }

        IUnityContainer CreateContainer()
        {
            // The parts the API loads before its container is first used.
            GC.KeepAlive(new[] { typeof(PRTimeSheetService), typeof(VelreLor.LicenseAdmin.Core.Services.MobileLicenseService),
                typeof(VelreLor.LicenseAdmin.Infrastructure.Services.LicenseProxyService), typeof(VelreLor.Mobile.RolesProviderService.RolesProviderService),
                typeof(VelreLor.AccountingServices.ApplicationSettings.ApplicationInterfacesService), typeof(VelreLor.Accounting.CustomDescriptionsRepository) });

            // Merely referencing the types in the array loads their assemblies into the domain.
            // The loaded-assembly scan below depends on that, because it sees only assemblies
            // already loaded.
            var container = new UnityContainer();
            // As UnityManager (064) does.
            var types = AllClasses.FromLoadedAssemblies(false, false, false, true)
                .Where(type => type.AssemblyQualifiedName.StartsWith("VelreLor.", StringComparison.Ordinal));
            container.RegisterTypes(types, WithMappings.FromMatchingInterface, WithName.Default);

            // As UnityDppApiCustomRegistration (065) registers the time entry path.
            container.RegisterType<Sage.Data.CRE.Transactional.IDataFormat, Sage.Data.CRE.Transactional.DataFormatter>();
            // The data formatter and the custom description service get explicit default bindings
            // on top of the scan.
            container.RegisterType<VelreLor.AccountingCore.Interfaces.ServiceInterfaces.ICustomDescriptionService, VelreLor.AccountingServices.Common.CustomDescriptionService>();
            // Each prefill interface is bound to its time entry class. The class names do not
            // match the interface names, so these bindings replace whatever the scan mapped.
            container.RegisterType<IPRAmountPrefillService, PRTimeEntryAmountPrefillService>();
            container.RegisterType<IPRCategoryPrefillService, PRTimeEntryCategoryPrefillService>();
            container.RegisterType<IPRCertifiedClassPrefillService, PRTimeEntryCertifiedClassPrefillService>();
            container.RegisterType<IPRCertifiedPrefillService, PRTimeEntryCertifiedPrefillService>();
            container.RegisterType<IPRCheckSequencePrefillService, PRTimeEntryCheckSequencePrefillService>();
            container.RegisterType<IPRDepartmentPrefillService, PRTimeEntryDepartmentPrefillService>();
            container.RegisterType<IPREQCostCodePrefillService, PRTimeEntryEQCostCodePrefillService>();
            container.RegisterType<IPRLocalPrefillService, PRTimeEntryLocalPrefillService>();
            container.RegisterType<IPRMisc1PrefillService, PRTimeEntryMisc1PrefillService>();
            container.RegisterType<IPRMisc2PrefillService, PRTimeEntryMisc2PrefillService>();
            container.RegisterType<IPRPayGroupCheckPrefillService, PRTimeEntryPayGroupCheckPrefillService>();
            container.RegisterType<IPRPayGroupPrefillService, PRTimeEntryPayGroupPrefillService>();
            container.RegisterType<IPRPayIdPrefillService, PRTimeEntryPayIdPrefillService>();
            container.RegisterType<IPRPayTotalsPrefillService, PRTimeEntryPayTotalsPrefillService>();
            container.RegisterType<IPRPayTypePrefillService, PRTimeEntryPayTypePrefillService>();
            container.RegisterType<IPRPrefillService, PRTimeEntryPrefillService>();
            container.RegisterType<IPRRatePrefillService, PRTimeEntryRatePrefillService>();
            container.RegisterType<IPRRunPrefillService, PRTimeEntryRunPrefillService>();
            container.RegisterType<IPRShiftPrefillService, PRTimeEntryShiftPrefillService>();
            container.RegisterType<IPRStatePrefillService, PRTimeEntryStatePrefillService>();
            container.RegisterType<IPRUnionClassPrefillService, PRTimeEntryUnionClassPrefillService>();
            container.RegisterType<IPRUnionLocalPrefillService, PRTimeEntryUnionLocalPrefillService>();
            container.RegisterType<IPRUnionPrefillService, PRTimeEntryUnionPrefillService>();
            container.RegisterType<IPRUnitsPrefillService, PRTimeEntryUnitsPrefillService>();
            container.RegisterType<IPRWCCodePrefillService, PRTimeEntryWCCodePrefillService>();
            container.RegisterType<IPRWCStatePrefillService, PRTimeEntryWCStatePrefillService>();
            // The full transaction service is registered only under this name, so the default
            // mapping for the interface stays as the scan left it.
            container.RegisterType<IPRTransactionService, PRTransactionFullService>("PRTransactionFullService");
            // The time sheet service receives the named full transaction service explicitly. Its
            // other five constructor arguments resolve their default mappings, including the
            // prefill binding above.
            container.RegisterType<IPRTimeSheetService, PRTimeSheetService>(new InjectionConstructor(new ResolvedParameter<IPRTransactionService>("PRTransactionFullService"), new ResolvedParameter<ITimeEntryGlobalValidator>(), new ResolvedParameter<ITimeEntryValidator>(), new ResolvedParameter<IPRTransactionValidator>(), new ResolvedParameter<IPRTransactionDataMapper>(), new ResolvedParameter<IPRPrefillService>()));

            // The Pervasive side: every repository the classes implement reads the in-memory tables.
            var pervasiveParts = new[] { typeof(IPervasiveConnect), typeof(VelreLor.Accounting.ICustomDescriptionsRepository), typeof(VelreLor.AcctgInfrastructure.Repositories.JCMCostCodeRepository) };
            // Every public interface ending in Repository in the assemblies of these three types
            // is answered by a proxy over the shared tables.
            foreach (var repository in pervasiveParts.SelectMany(t => t.Assembly.GetTypes()).Where(t => t.IsInterface && t.IsPublic && t.Name.EndsWith("Repository", StringComparison.Ordinal)))
            {
                // The container-controlled lifetime hands out the same proxy on every resolution.
                container.RegisterInstance(repository, null, _tables.RepositoryFor(repository), new ContainerControlledLifetimeManager());
            }
            // The virtual data folder does not end in Repository, so the loop skips it and it is
            // proxied here. It is not generic, so its key lookups find no rows.
            container.RegisterInstance((Sage.Data.CRE.Transactional.IVirtualDataFolder)_tables.RepositoryFor(typeof(Sage.Data.CRE.Transactional.IVirtualDataFolder)));
            // The connection knows three file names, numbered 1 to 3 in this order; any other name
            // throws unless it is created.
            container.RegisterInstance<IPervasiveConnect>(new InMemoryPervasiveConnect("MASTER.PRM", "SYSTEM.PRS", "TAX.PRX"));
            return container;
        }

        /// <summary>
        /// Every test's sheet is for employee E1 on job J1, with the given entries.
        /// </summary>
        static PRSTimeSheetDTO Sheet(params PRSTimeSheetDTO.Entry[] entries) => new PRSTimeSheetDTO
        {
            Sheet = new List<PRSTimeSheetDTO.PRSTimeSheet>
            {
                new PRSTimeSheetDTO.PRSTimeSheet
                {
                    Date = new DateTime(2024, 3, 4),
                    Employee = new PRSTimeSheetDTO.Employee { id = "E1" },
                    Project = new PRSTimeSheetDTO.Project { id = "J1" },
                    Payroll = new PRSTimeSheetDTO.Payroll { PayPeriodEndDate = "2024-03-08" },
                    Entries = entries.ToList()
                }
            }
        };

        /// <summary>
        /// Each entry is one cost code with a single hour.
        /// </summary>
        static PRSTimeSheetDTO.Entry Entry(string costCode, PRSTimeSheetDTO.Hour hour) =>
            new PRSTimeSheetDTO.Entry { LaborActivityId = costCode, Hours = new List<PRSTimeSheetDTO.Hour> { hour } };

        [Fact]
        public void A_sheet_is_prefilled_and_posted_and_a_bad_hour_comes_back_with_its_message()
        {
            // Cost code 100 exists on J1 but 999 has no row, so the second entry must fail. The
            // two counter methods are answered by name, giving batch 00042 and run 7.
            _tables.Add(
                new PRMEmployee { Employee = "E1", Pay_ID = "REG", Pay_Group = "W" },
                new PRSPayGroup { Pay_Group = "W", Pay_Frequency = 1 },
                new JobAllFields { Job = "J1" },
                new JCMCostCode { Job = "J1", Extra = string.Empty, CostCode = "100" },
                new PRSPay { Pay_ID = "REG" },
                new JCCostControlSettings())
                .Answer("GetBatchAndIncrement", () => "00042")
                .Answer("IncrementAndReturnLastRun", () => 7);

            // The service is resolved after seeding, so its repositories read the rows above.
            var service = CreateContainer().Resolve<IPRTimeSheetService>();
            var result = service.SubmitTimeSheet(Sheet(
                Entry("100", new PRSTimeSheetDTO.Hour { Units = 8 }),
                Entry("999", new PRSTimeSheetDTO.Hour { Units = 2 })));

            // Entries keep their order, so index 0 is the 8-hour entry on 100 and index 1 the
            // 2-hour entry on 999.
            var good = result.Sheet[0].Entries[0].Hours[0];
            var bad = result.Sheet[0].Entries[1].Hours[0];
            // The hour on 999 fails with only the missing cost code message and is not processed.
            Assert.Equal(new[] { ValidationMessages.CostCodeDoesNotExist }, bad.Validation.ErrorMessages);
            Assert.False(bad.Validation.Processed);
            // If the good hour was not processed, the assertion reports its error messages.
            Assert.True(good.Validation.Processed, string.Join("; ", good.Validation.ErrorMessages ?? new List<string>()));
            // The hour type is filled from E1's pay id, REG.
            Assert.Equal("REG", good.Type);
            // The batch id comes from the answered counter, so it shows that counter was called
            // during the submit.
            Assert.Equal("00042", result.BatchId);
            // Exactly one new-batch row ends up in the tables, even though one of the two hours
            // failed.
            Assert.Single(_tables.Rows<PRTNewBatch>());
        }

        [Fact]
        public void Equipment_on_an_hour_is_refused_while_the_licence_server_refuses_equipment()
        {
            // Only the employee, job and cost code rows are seeded, with no pay group, pay rows or
            // counter answers.
            _tables.Add(new PRMEmployee { Employee = "E1", Pay_ID = "REG" }, new JobAllFields { Job = "J1" },
                new JCMCostCode { Job = "J1", Extra = string.Empty, CostCode = "100" });

            var service = CreateContainer().Resolve<IPRTimeSheetService>();
            var sheet = Sheet(Entry("100", new PRSTimeSheetDTO.Hour { Units = 8, Equipment = new PRSTimeSheetDTO.Equipment { ID = "EQ1" } }));

            // The equipment ID on the hour makes the whole submit throw, with the unlicensed
            // message formatted with EQ.
            var refused = Assert.Throws<AuthorizationException>(() => service.SubmitTimeSheet(sheet));
            Assert.Equal(string.Format(ValidationMessages.UserNotLicensed, "EQ"), refused.Message);
            // The refusal leaves no new-batch row.
            Assert.Empty(_tables.Rows<PRTNewBatch>());
        }

        [Fact]
        public void The_cost_code_lookup_lists_the_jobs_cost_codes_without_group_ones_and_refuses_an_unknown_job()
        {
            // The seed holds 100 and a group code 200 on J1, and 300 on J2. All have the same
            // status and accumulation, so only the group flag and the job tell them apart.
            _tables.Add(new JobAllFields { Job = "J1" }, new JCMJob { Job = "J1" },
                new JCMCostCode { Job = "J1", Extra = string.Empty, CostCode = "100", Status = 2, AccumulateAs = 1 },
                new JCMCostCode { Job = "J1", Extra = string.Empty, CostCode = "200", Status = 2, AccumulateAs = 1, GroupCostCode = true },
                new JCMCostCode { Job = "J2", Extra = string.Empty, CostCode = "300", Status = 2, AccumulateAs = 1 });
            // The lookup service reads the same tables through the proxied cost code repository.
            var lookup = CreateContainer().Resolve<IJCMCostCodeLookUpService>();

            // The listed codes are for J1 with an empty extra, sorted on the cost code field.
            var response = lookup.GetJCMCostCode(new TimeEntryCostCodeRequestDTO { Job = "J1", Extra = string.Empty, SortField = "Cost_Code" });

            // Only 100 is listed: 200 is a group cost code and 300 belongs to J2.
            Assert.Equal(new[] { "100" }, response.List.Select(c => c.Cost_Code));
            // The total is 3 while the list holds one code, so the count does not come from the
            // filtered list.
            Assert.Equal(3, response.TotalRowCount);
            // J9 has no job row, so the lookup throws the job message before listing anything.
            var unknown = Assert.Throws<ValidationException>(() => lookup.GetJCMCostCode(new TimeEntryCostCodeRequestDTO { Job = "J9" }));
            Assert.Equal(ValidationMessages.JobDoesNotExist, unknown.Message);
        }

        [Fact]
        public void Afternoon_start_and_end_times_come_back_on_a_24_hour_clock()
        {
            // Start and end are written as hours and minutes, after noon.
            var sheet = Sheet(Entry("100", new PRSTimeSheetDTO.Hour { Units = 4, HoursExt = new PRSTimeSheetDTO.HoursExt { Start = "13:00", End = "17:05" } }));
            var mapper = new VelreLor.TimeEntryServices.Helper.PRTransactionDataMapper();
            // The first sheet's hour is mapped to a transaction; the two zeros pick the first
            // entry and its first hour.
            var transaction = mapper.Map(sheet.Sheet[0], 0, 0);
            transaction.SheetNumber = transaction.EntryNumber = transaction.HourNumber = 1;

            // Mapping back goes through the sheet again, giving the hour extension of the first
            // entry.
            var hours = mapper.Map(new[] { transaction }, sheet).Sheet[0].Entries[0].Hours[0].HoursExt;
            // Seconds are added and the afternoon hour stays 13, not 1.
            Assert.Equal("13:00:00", hours.Start);
            Assert.Equal("17:05:00", hours.End);
        }

        [Fact]
        public void An_empty_category_on_a_job_line_is_prefilled_from_the_pay_id()
        {
            // Only the pay row is needed: pay id REG with category L.
            _tables.Add(new PRSPay { Pay_ID = "REG", JC_Category = "L" });

            // The line has a job and an empty category, so the prefill takes the category from the
            // pay id's row.
            var category = CreateContainer().Resolve<IPRCategoryPrefillService>().PrefillCategory(new PRTransaction { Job = "J1", Category = string.Empty, PayID = "REG" });

            Assert.Equal("L", category);
        }
    }
}
