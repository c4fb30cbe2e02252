/*
 * Runs the work activity prefill from the previous field report with its collaborators mocked. The
 * SQL service maps report 12 to its previous report, 11, and the SQL repository yields that
 * report's activities. The full service lists and removes report 12's current activities and
 * receives the saves. The test checks that report 12's existence is validated, that its existing
 * activity is removed, and what values one saved copy carries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Sage.ALLAREL.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Services.PJ.Validator;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Xunit;

namespace Backend.Tests.AccountingServices
{
    public class PJFRPrefillTests
    {

        [Fact]
        public void PrefillReplacesTheReportsWorkActivitiesWithCopiesOfThePreviousReports()
        {
            // Field report 12's previous report is 11, which holds one activity with no percent complete.
            var previousRows = new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList();
            // Percent_Complete is null here to show that the copy turns it into 0, while the
            // production units carry over as 40.
            previousRows.list.Add(new PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS
            {
                Field_Report_Index = 11, Cost_Code = "03-100", Category = "L", Percent_Complete = null, Production_Units_in_Place = 40m
            });
            var sqlRepository = new Mock<IPJFRWorkActivitiesSQLRepository>();
            // The repository answers only for report 11, so the prefill must resolve the previous
            // report before reading its rows.
            sqlRepository.Setup(r => r.GetListPreFillPrevious(It.Is<PJFRObservationListDTO>(d => d.FRID == 11))).Returns(previousRows);
            var fieldReports = new Mock<IPJFieldReportSQLService>();
            fieldReports.Setup(f => f.GetPreviousFieldReport(12)).Returns(new PJF_FIELDREPORTS__FIELD_REPORT_VIEW { Field_Report_Index = 11 });
            // Both validators are bare loose mocks, so no call on them throws.
            var sqlService = new PJFRWorkActivitiesSQLService(sqlRepository.Object,
                Mock.Of<IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>>(),
                Mock.Of<IPJFRObservationPrefillSQLServiceValidator<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS>>(), fieldReports.Object);

            // Report 12 already holds activity 30, which the prefill must remove.
            var context = new PJFRFieldReportParentContext { Field_Report_Index = 12, Job = "J-1" };
            var activities = new Mock<IPJFRWorkActivitiesFullService>();
            // Matching on frid 12 means this list reaches the prefill only when it asks for the
            // target report's activities.
            activities.Setup(a => a.GetListByFieldReport(It.Is<PJFObservationListDTO>(d => d.frid == 12))).Returns(new PJFObservationList<PJFRWorkActivitiesFull>
            {
                List = new[] { new PJFRWorkActivitiesFull { WorkActivities = new PJFRWorkActivities { Wrk_Activity_Index = 30 } } }
            });
            var saved = new List<PJFRWorkActivitiesSave>();
            // Every saved request is captured for the checks below, and each save returns an
            // activity carrying the same context.
            activities.Setup(a => a.Save(It.IsAny<PJFRWorkActivitiesSave>(), It.IsAny<IJCPostingServiceFactory>()))
                .Callback((PJFRWorkActivitiesSave s, IJCPostingServiceFactory f) => saved.Add(s))
                .Returns(new PJFRWorkActivitiesFull { FieldReportParentContext = context });
            var contexts = new Mock<IPJFRFieldReportParentContextRepository>();
            contexts.Setup(c => c.Get(It.Is<PJFRFieldReportParentContextKey>(k => k.Field_Report_Index == 12))).Returns(context);
            var reportValidator = new Mock<IPJFRFieldReportFullServiceValidator>();
            // Wrapping the report validator in Lazy means it is built only when the prefill
            // validator first uses it.
            var validator = new PJFRObservationPrefillPreviousServiceValidator(new Lazy<IPJFRFieldReportFullServiceValidator>(() => reportValidator.Object));

            new PJFRWorkActivitiesPrefillService(sqlService, activities.Object, validator, contexts.Object).SavePrefillPrevious(12, null);

            reportValidator.Verify(v => v.FieldReportExists(12d));
            // RemoveList receives exactly the existing index 30 and no other.
            activities.Verify(a => a.RemoveList(It.Is<IEnumerable<double>>(l => l.SequenceEqual(new[] { 30d })), false));
            // One previous activity gives exactly one save, and its job and context come from
            // report 12's parent context, not from report 11.
            var copy = Assert.Single(saved);
            Assert.Equal("J-1", copy.Job);
            Assert.Same(context, copy.FieldReportParentContext);
            Assert.Equal("03-100", copy.WorkActivities.Cost_Code);
            Assert.Equal(0, copy.WorkActivities.Percent_Complete);
            Assert.Equal(40, copy.WorkActivities.Production_Units_in_Place);
        }
    }
}
