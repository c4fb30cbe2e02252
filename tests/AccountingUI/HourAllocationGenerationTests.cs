/*
 * Checks that the hour allocation view model's generate command raises IsBusy as true, and lowers
 * it only once the save and the reload it triggers have finished.
 */
using System.Threading.Tasks;
using Moq;
using VelreLor.Accounting;
using VelreLor.AccountingUI.AffordableCareAct.Services;
using VelreLor.AccountingUI.AffordableCareAct.ViewModel;
using Xunit;

namespace Backend.Tests.AccountingUI
{
	public class HourAllocationGenerationTests
	{
		[Fact]
		public async Task GenerationStaysBusyUntilItsSaveAndReloadFinish()
		{
			// This task is left unfinished, so the command stays suspended in the reload until the
			// test releases it.
			var nameLength = new TaskCompletionSource<ushort>();
			var dependents = new Mock<IPREmpDependentsService>();
			dependents.Setup(d => d.GetNameLengthAsync()).Returns(nameLength.Task);
			var viewModel = new AffordableCareActHourAllocationsViewModel(Mock.Of<ICustomDescriptionsRepository>(), Mock.Of<IPREmpAllocatedHoursService>(),
				Mock.Of<IPREmployeeService>(), dependents.Object, Mock.Of<IPRMasterSettingsService>(), new IPRDailyDistService[0], Mock.Of<IPRSystemPayService>());
			var busy = false;
			viewModel.IsBusy += (s, e) => busy = e.Value;

			// The save reloads the rows, and the reload waits here for the dependent name length.
			var generation = viewModel.GenerateHourAllocationsCommandAsync.ExecuteAsync(2024);
			Assert.True(busy);

			// Completing the name length lets the reload, and so the command, finish.
			nameLength.SetResult(30);
			await generation;
			Assert.False(busy);
		}
	}
}
