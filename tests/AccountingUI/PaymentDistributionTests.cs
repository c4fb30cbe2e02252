/*
 * Tests the validation of an applied amount on a customer payment line. An amount between zero and
 * the outstanding balance marks the line paid and raises Updated. An amount beyond the balance, or
 * of the wrong sign, is an error and is not reported. A listener can also set its own error.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using Xunit;

namespace Backend.Tests.AccountingUI
{
	public class PaymentDistributionTests
	{
		private static CustomerPaymentsDistributionViewModel Line(double outstanding)
		{
			return new CustomerPaymentsDistributionViewModel(new ARInvoiceDistribution(new ARDistribution { Amount = outstanding }));
		}

		[Fact]
		public void AppliedAmountWithinTheOutstandingIsPaidAndReported_AboveItIsAnErrorAndNotReported()
		{
			var line = Line(100);
			var updates = 0;
			line.Updated += (s, e) => updates++;

			line.AppliedAmount = 60;
			Assert.True(line.Pay);
			Assert.False(line.HasError);
			Assert.Equal(1, updates);

			line.AppliedAmount = 150;
			Assert.True(line.HasError);
			Assert.Contains("100", line["AppliedAmount"]);
			// The refused amount raises no Updated, so the count stays 1, and the message names
			// the outstanding 100.
			Assert.Equal(1, updates);

			line.Pay = false;
			// Unchecking Pay zeroes the amount and clears the error.
			Assert.Equal(0, line.AppliedAmount);
			Assert.False(line.HasError);
		}

		[Fact]
		public void CreditBalanceTakesOnlyAmountsBetweenItAndZero()
		{
			var line = Line(-50);

			line.AppliedAmount = -20;
			Assert.False(line.HasError);

			line.AppliedAmount = 10;
			Assert.True(line.HasError);

			line.AppliedAmount = -60;
			Assert.True(line.HasError);
		}

		[Fact]
		public void ListenerErrorIsShownAgainstTheLine()
		{
			var line = Line(100);
			line.Updated += (s, e) => e.ErrorMessage = "Not enough remaining.";

			line.AppliedAmount = 30;
			Assert.True(line.HasError);
			Assert.Equal("Not enough remaining.", line["AppliedAmount"]);
		}
	}
}
