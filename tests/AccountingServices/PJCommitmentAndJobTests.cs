/*
 * Tests two PJ rules. PJDCommitmentChangeOrderFullServiceValidator.ValidateDelete needs the "MP >
 * Commitment COs" role and refuses a change order that is released to accounting.
 * PJService.AddPJJobAsync lets a ConstraintException from the job repository reach its caller. An
 * unset roles mock answers false to every authorization check, which gives the no-role case.
 */
using System.Data;
using System.Threading.Tasks;
using Moq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Services.PJ;
using VelreLor.AccountingServices.Services.PJ.Validator;
using VelreLor.Mobile.RolesProviderService;
using Xunit;

namespace Backend.Tests.AccountingServices
{
    public class PJCommitmentAndJobTests
    {
        [Fact]
        public void AUserWithNoCommitmentChangeOrderRoleCannotDeleteOne()
        {
            // The roles mock has no setups, so AuthorizeForCurrentUser returns false and the user
            // holds no role.
            var validator = new PJDCommitmentChangeOrderFullServiceValidator(Mock.Of<IPJDCommitmentChangeOrderRepository>(),
                Mock.Of<ICustomDescriptionService>(), Mock.Of<IRolesProviderService>(), Mock.Of<IJCMCommitmentRepository>());

            Assert.Throws<AuthorizationException>(() => validator.ValidateDelete(new PJDCommitmentChangeOrder()));
        }

        [Fact]
        public void AUserWithOnlyTheCommitmentChangeOrderRoleMayDeleteAPendingOneButNotAReleasedOne()
        {
            var roles = new Mock<IRolesProviderService>();
            // Only this role is granted; any other role check still returns false.
            roles.Setup(r => r.AuthorizeForCurrentUser("MP > Commitment COs")).Returns(true);
            var validator = new PJDCommitmentChangeOrderFullServiceValidator(Mock.Of<IPJDCommitmentChangeOrderRepository>(),
                Mock.Of<ICustomDescriptionService>(), roles.Object, Mock.Of<IJCMCommitmentRepository>());

            // A pending change order must delete without an exception; if it throws, the test
            // fails.
            validator.ValidateDelete(new PJDCommitmentChangeOrder());
            // The role alone is not enough: Release_to_Accounting set to true still yields an
            // AuthorizationException.
            Assert.Throws<AuthorizationException>(() => validator.ValidateDelete(new PJDCommitmentChangeOrder { Release_to_Accounting = true }));
        }

        [Fact]
        public async Task AJobInsertRefusedForAnotherConstraintReachesTheCaller()
        {
            var keys = new Mock<IPJKeyFactoryRepository>();
            // The key factory returns an index, so the job gets its key and the insert is reached.
            keys.Setup(k => k.IncrementIndex(It.IsAny<PJKeyFactoryKey>())).Returns(new PJKeyFactory { LastIndex = 7 });
            var jobs = new Mock<IPJJobRepository>();
            jobs.Setup(j => j.AddAndIgnoreAuthFailure(It.IsAny<PJJob>())).Throws(new ConstraintException("Cannot insert NULL into Job_Name"));

            var service = new PJService(jobs.Object, Mock.Of<IPJJobListRepository>(), keys.Object);

            // ThrowsAsync demands exactly ConstraintException, so wrapping it or swallowing it
            // would fail the test.
            await Assert.ThrowsAsync<ConstraintException>(() => service.AddPJJobAsync(new PJJob()));
        }
    }
}
