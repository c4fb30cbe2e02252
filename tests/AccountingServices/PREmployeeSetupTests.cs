/*
 * Checks the payroll employee setup service over a mocked employee repository. A single read maps
 * a stored employee into a model whose numeric codes become enums and whose numeric SSN is shown
 * with dashes. The model starts clean and turns dirty on an edit, and its indexer reports no SSN
 * error for a leading zero. The list read asks for only the key and name columns and returns
 * key/value pairs.
 */
using System.Linq;
using Moq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Model;
using VelreLor.AccountingServices.Services.PR;
using Xunit;

namespace Backend.Tests.AccountingServices
{
    public class PREmployeeSetupTests
    {
        [Fact]
        public void AnEmployeeIsMappedIntoACleanModelWithItsCodedFieldsAsEnums()
        {
            var entity = new PRMEmployee { Employee = "E100", Employee_Name = "Ada Brook", Gender = 2, Skill_Level = 3, Ethnic = 4, Social_Security_Number = 123456789, SM_Employee = true };
            var repository = new Mock<IPRMEmployeeRepository>();
            repository.Setup(r => r.Get("E100")).Returns(entity);

            var model = new PREmployeeSetupService(repository.Object).Get("E100");

            Assert.Equal("E100", model.PrimaryKey);
            Assert.Equal("Ada Brook", model.Name);
            Assert.Equal(PREmployeeGender.Female, model.Gender);
            Assert.Equal(PREmployeeSkillLevel.Apprentice, model.SkillLevel);
            Assert.Equal(PREmployeeEthnicity.Asian, model.Ethnicity);
            // The stored number 123456789 is split 3-2-4 into the dashed form.
            Assert.Equal("123-45-6789", model.SSNFormatted);
            Assert.True(model.SMEmployee);
            // Mapping alone leaves the model clean; the name change below is what marks it dirty.
            Assert.False(model.IsDirty);

            model.Name = "Ada Brook-Hale";
            Assert.True(model.IsDirty);
        }

        [Fact]
        public void AnSSNStartingWithZeroIsValidAndKeepsItsLeadingZero()
        {
            var model = new PREmployeeModel { SSNFormatted = "012-34-5678" };

            // The indexer returns the validation message for a property, and null means the SSN is
            // accepted.
            Assert.Null(model[nameof(model.SSN)]);
            Assert.Equal("012-34-5678", model.SSNFormatted);
        }

        [Fact]
        public void TheEmployeeListAsksOnlyForTheKeyAndNameFields()
        {
            var repository = new Mock<IPRMEmployeeRepository>();
            // Moq compares the array by its elements, so the two rows come back only when exactly
            // these two names are asked for, in this order.
            repository.Setup(r => r.GetAll(new[] { "Employee", "Employee_Name" }))
                .Returns(new[] { new PRMEmployee { Employee = "E1", Employee_Name = "One" }, new PRMEmployee { Employee = "E2", Employee_Name = "Two" } });

            var list = new PREmployeeSetupService(repository.Object).GetAllList();

            Assert.Equal(new[] { "E1=One", "E2=Two" }, list.Select(p => p.Key + "=" + p.Value));
        }
    }
}
