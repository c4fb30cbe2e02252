/*
 * Tests that the ACA hour-allocation details save keeps the screen's state in line with what was
 * stored when one half of the save fails. storedHours and storedDependents act as the store: the
 * mocked services read them through lambdas and append to them on create. So a record written in
 * one save is seen by the next load or save. Each test sets its failing or succeeding create and
 * update calls before LoadedForE1, which adds the load, exists and hours-create setups.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Moq;
using VelreLor.Accounting;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingUI.AffordableCareAct.Services;
using VelreLor.AccountingUI.AffordableCareAct.ViewModel;
using Xunit;

namespace Backend.Tests.AccountingUI
{
	public class HourAllocationDetailsSaveTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so both lists start empty in every test.
		/// </summary>
		private readonly List<PREmpAllocatedHours> storedHours = new List<PREmpAllocatedHours>();
		private readonly List<PRMEmployeeACADependent> storedDependents = new List<PRMEmployeeACADependent>();
		private readonly Mock<IPREmpAllocatedHoursService> hoursService = new Mock<IPREmpAllocatedHoursService>();
		private readonly Mock<IPREmpDependentsService> dependents = new Mock<IPREmpDependentsService>();

		/// <summary>The allocations screen loaded for employee E1 in 2024, with the stored hours and dependents above.</summary>
		private async Task<AffordableCareActHourAllocationsViewModel> LoadedForE1()
		{
			// The lambda snapshots the list on each call, so a reload sees records that
			// CreateAsync appended.
			hoursService.Setup(h => h.GetAllAllocatedHoursAsync()).ReturnsAsync(() => storedHours.ToArray());
			hoursService.Setup(h => h.GetAllocatedHoursAsync("E1", 2024)).ReturnsAsync(() => storedHours.ToArray());
			// This turns true as soon as any hours record is stored, whether stored beforehand or
			// through CreateAsync.
			hoursService.Setup(h => h.AllocatedHoursAlreadyExists("E1", 2024)).ReturnsAsync(() => storedHours.Count > 0);
			// A created hours record is appended to the store, and the call reports success.
			hoursService.Setup(h => h.CreateAsync(It.IsAny<PREmpAllocatedHours>())).Callback<PREmpAllocatedHours>(storedHours.Add).ReturnsAsync(true);
			dependents.Setup(d => d.GetNameLengthAsync()).ReturnsAsync((ushort)30);
			dependents.Setup(d => d.GetEmployeeDependentsAsync("E1")).ReturnsAsync(() => storedDependents.ToArray());
			var settings = new Mock<IPRMasterSettingsService>();
			settings.Setup(s => s.GetCurrentPRYear()).Returns(new DateTime(2024, 1, 1));
			settings.Setup(s => s.GetACAStatusList()).Returns(new List<string> { "Full time" });
			settings.Setup(s => s.GetACACoverageCodeList()).Returns(new List<string> { "1A" });
			settings.Setup(s => s.GetACASafeHarborCodeList()).Returns(new List<string> { "2A" });
			var employees = new Mock<IPREmployeeService>();
			employees.Setup(e => e.GetEmployeeAsync(It.IsAny<PRMasterSettings>(), "E1")).ReturnsAsync(new[] { new PREmployee { Employee = "E1" } });
			var main = new AffordableCareActHourAllocationsViewModel(Mock.Of<ICustomDescriptionsRepository>(), hoursService.Object,
				employees.Object, dependents.Object, settings.Object);
			// The arguments are year then employee; the test reads EmployeeHourAllocations[0]
			// afterwards, so this load must give at least one row.
			await main.LoadDataCommandAsync.ExecuteAsync(new object[] { 2024, "E1" });
			return main;
		}

		[Fact]
		public async Task DependentAddedInASaveWhoseHoursFailedIsUpdatedNotAddedAgainOnTheNextSave()
		{
			// An existing record sends the hours through UpdateAsync, which is set to fail below.
			storedHours.Add(new PREmpAllocatedHours { Employee = "E1", PayrollYear = 2024 });
			hoursService.Setup(h => h.UpdateAsync(It.IsAny<PREmpAllocatedHours>())).ThrowsAsync(new InvalidOperationException("hours locked"));
			// Creating the dependent succeeds, so the first save stores "Ann" before the hours
			// update throws.
			dependents.Setup(d => d.CreateAsync(It.IsAny<PRMEmployeeACADependent>())).Callback<PRMEmployeeACADependent>(storedDependents.Add).ReturnsAsync(true);
			var main = await LoadedForE1();

			var details = new AffordableCareActHourAllocationDetailsViewModel(main, main.EmployeeHourAllocations[0]);
			await details.LoadDepdendentsCommandAsync.ExecuteAsync(null);
			details.CreateNewDependentForInsert().Name = "Ann";
			await details.SaveAndRefreshDataCommandAsync.ExecuteAsync(null);
			// The second save must treat "Ann" as stored, even though the first save failed as a
			// whole.
			await details.SaveAndRefreshDataCommandAsync.ExecuteAsync(null);

			// One stored dependent means CreateAsync ran only once across both saves.
			Assert.Single(storedDependents);
			// The second save updates the same instance that the first save stored.
			dependents.Verify(d => d.UpdateAsync(storedDependents[0]), Times.Once());
		}

		[Fact]
		public async Task HoursRecordCreatedInASaveWhoseDependentFailedIsShownAsStoredOnTheAllocationsScreen()
		{
			// The store is empty, so the hours go through CreateAsync and succeed, while the
			// dependent create throws.
			dependents.Setup(d => d.CreateAsync(It.IsAny<PRMEmployeeACADependent>())).ThrowsAsync(new InvalidOperationException("dependent locked"));
			var main = await LoadedForE1();
			var row = main.EmployeeHourAllocations[0];

			var details = new AffordableCareActHourAllocationDetailsViewModel(main, row);
			await details.LoadDepdendentsCommandAsync.ExecuteAsync(null);
			details.CreateNewDependentForInsert().Name = "Ann";
			await details.SaveAndRefreshDataCommandAsync.ExecuteAsync(null);

			// Otherwise the row still has no stored record, and the screen's save creates the year's record again.
			Assert.Same(storedHours[0], row.SourceHours);
			// Once the stored record is attached, the row reports no unsaved changes.
			Assert.False(row.HasChanges());
		}
	}
}
