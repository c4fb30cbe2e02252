/*
 * Tests how hour allocation rows count January hours. It covers the monthly total and full-time
 * calculators over a list of rows, and a row's display value, edit state, yearly total and totals
 * event.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingUI.AffordableCareAct;
using VelreLor.AccountingUI.AffordableCareAct.ViewModel;
using Xunit;

namespace Backend.Tests.AccountingUI
{
	public class HourAllocationTotalsTests
	{
		/// <summary>
		/// Each row carries January data only; every other month stays at its default.
		/// </summary>
		private static AffordableCareActHourAllocationViewModel Row(string employee, short janExemptCode, double janHours)
		{
			var hours = new PREmpAllocatedHours { Employee = employee, JanExemptCode = janExemptCode, JanAllocatedHours = janHours };
			return new AffordableCareActHourAllocationViewModel(new PREmployee { Employee = employee }, null, hours);
		}

		[Fact]
		public void FooterTotalsCountFulltimeAs130_ExemptAs0_OthersByTheirHours()
		{
			// Exempt codes as stored: 1 full time, 2 not exempt, 5 exempt seasonal.
			var rows = new List<AffordableCareActHourAllocationViewModel>
			{
				Row("E1", 1, 150), Row("E2", 5, 40), Row("E3", 2, 95), Row("E4", 2, 131)
			};

			// Full time counts as 130 whatever its hours, the exempt row as 0, and the others by
			// their hours: 130 + 0 + 95 + 131 = 356.
			Assert.Equal(130 + 0 + 95 + 131, JanuaryMonthlyTotalsCalculator.Calculate(rows, r => r.JanuaryUnits));
			// Full-time count: the full-time row and the row with 130 hours or more.
			Assert.Equal(2, JanuaryFTCalculator.Calculate(rows, r => r.JanuaryUnits));
			// No row has February hours, so that total is 0.
			Assert.Equal(0, FebruaryMonthlyTotalsCalculator.Calculate(rows, r => r.FebruaryUnits));
		}

		[Fact]
		public void MonthDisplayShowsFulltimeAs130_ExemptAs0_AndAllocatedUnitsKeepExemptHours()
		{
			var fulltime = Row("E1", 1, 150);
			var seasonal = Row("E2", 5, 40);
			var notExempt = Row("E3", 2, 95);

			Assert.Equal(130, fulltime.JanuaryUnitsDisplay);
			Assert.Equal(0, seasonal.JanuaryUnitsDisplay);
			Assert.Equal(95, notExempt.JanuaryUnitsDisplay);
			Assert.True(notExempt.JanuaryUnitsEnabled);
			Assert.False(seasonal.JanuaryUnitsEnabled);

			// The yearly total keeps an exempt month's stored hours.
			Assert.Equal(40, seasonal.AllocatedUnits);

			var totalsUpdated = 0;
			notExempt.TotalsUpdated += (s, e) => totalsUpdated++;
			notExempt.JanuaryUnits = 100;
			// One edit raises TotalsUpdated once, and with only January set the yearly total
			// becomes the new 100.
			Assert.Equal(1, totalsUpdated);
			Assert.Equal(100, notExempt.AllocatedUnits);
		}
	}
}
