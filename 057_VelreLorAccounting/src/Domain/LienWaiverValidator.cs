/*
 * Validates a lien waiver compliance record against thirteen rules that ValidatorBase runs in list
 * order. Job and primary vendor are always required, and a received waiver needs a received date.
 * Issued and through dates are required unless the waiver type is PreLien. Payment-type rules then
 * demand the matching details: bank account and nonzero check number for Check, bank account and
 * electronic reference for Electronic, and card id plus card reference for CreditCard. A Secondary
 * vendor level must also name a commitment and a nonzero secondary vendor id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.Accounting.Domain
{
	[CLSCompliant(false)]
	public class LienWaiverValidator : ValidatorBase<ILienWaiverCompliance>
	{
		public LienWaiverValidator()
		{
			// Check and Electronic each have their own bank-account rule, and both use one
			// message. A payment type other than these three passes every payment rule. Example:
			// PaymentType Check, empty BankAccount and Check 0 yields the bank-account message
			// followed by the check-number message.
			_rules = new List<Rule<ILienWaiverCompliance>>()
			{
				new Rule<ILienWaiverCompliance>()
				{
					// First in the list, so GetFirstError reports a missing job before any other
					// problem.
					Test = (lw) => { return !string.IsNullOrEmpty(lw.Job); },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("[16F] is required.")
				},
				new Rule<ILienWaiverCompliance>()
				{
					Test = (lw) => { return !string.IsNullOrEmpty(lw.PrimaryVendor); },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("Vendor is required.")
				},
				new Rule<ILienWaiverCompliance>()
				{
					Test = (lw) => { return lw.Received ? lw.DateReceived.HasValue : true; },
					Message = "The received date must be a valid date."
				},
				new Rule<ILienWaiverCompliance>()
				{
					Test = (lw) => { return lw.DateIssued.HasValue || lw.LienWaiverType == LienWaiverCompliance.LienWaiverTypeItems.PreLien; },
					Message = "Date issued must be a valid date."
				},
				new Rule<ILienWaiverCompliance>()
				{
					Test = (lw) => { return lw.ThroughDate.HasValue || lw.LienWaiverType == LienWaiverCompliance.LienWaiverTypeItems.PreLien; },
					Message = "Through date must be a valid date."
				},
				new Rule<ILienWaiverCompliance>()
				{
					Test = (lw) => { return lw.PaymentType == LienWaiverCompliance.PaymentTypeItems.Check ? !string.IsNullOrEmpty(lw.BankAccount) : true;; },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("When the '[203I]' is 'Check' or 'Electronic,' you must enter a bank account.")
				},
				new Rule<ILienWaiverCompliance>()
				{
					Test = (lw) => { return lw.PaymentType == LienWaiverCompliance.PaymentTypeItems.Check ? lw.Check != 0 : true;; },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("When the '[203I]' is 'Check,' you must enter the [8] number for the payment. The number must be a number from 1 through 999999999.")
				},
				new Rule<ILienWaiverCompliance>()
				{
					Test = (lw) => { return lw.PaymentType == LienWaiverCompliance.PaymentTypeItems.Electronic ? !string.IsNullOrEmpty(lw.BankAccount) : true; },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("When the '[203I]' is 'Check' or 'Electronic,' you must enter a bank account.")
				},
				new Rule<ILienWaiverCompliance>()
				{
					Test = (lw) => { return lw.PaymentType == LienWaiverCompliance.PaymentTypeItems.Electronic ? !string.IsNullOrEmpty(lw.EFTRefNum) : true; },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("When the '[203I]' is 'Electronic,' you must enter the electronic reference number for the payment.")
				},
				new Rule<ILienWaiverCompliance>()
				{
					Test = (lw) => { return lw.PaymentType == LienWaiverCompliance.PaymentTypeItems.CreditCard ? lw.CreditCardID != 0 : true; },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("[200F] is required.")
				},
				new Rule<ILienWaiverCompliance>()
				{
					Test = (lw) => { return lw.PaymentType == LienWaiverCompliance.PaymentTypeItems.CreditCard ? !string.IsNullOrEmpty(lw.CreditCardRefNum) : true; },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("[200F] reference is required.")
				},
				new Rule<ILienWaiverCompliance>()
				{
					Test = (lw) => { return lw.VendorLevel == LienWaiverCompliance.VendorLevelItems.Secondary ? !string.IsNullOrEmpty(lw.Commitment) : true; },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("[20F] is required when the vendor level is secondary.")
				},
				new Rule<ILienWaiverCompliance>()
				{
					Test = (lw) => { return lw.VendorLevel == LienWaiverCompliance.VendorLevelItems.Secondary ? lw.SecondaryVendorId != 0 : true; },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("Secondary Vendor is required.")
				}
			};
		}
	}
}
