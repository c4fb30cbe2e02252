/*
 * Checks a certified report before it is accepted. Six rules require a job, a primary vendor and a
 * week ending date, and require a received date once the report is marked received. For a
 * Secondary vendor level they also require a commitment and a nonzero secondary vendor id. The
 * rules are built once here and run by the ValidatorBase methods, which report failures in list
 * order.
 */
using System.Collections.Generic;

namespace VelreLor.Accounting.Domain
{
	public class CertifiedReportValidator : ValidatorBase<ICertifiedReport>
	{
		public CertifiedReportValidator()
		{
			// Each Message is passed through RepTermCodeWrapper once, when the validator is
			// constructed, not each time a rule fails. A rule whose condition does not apply
			// returns true; e.g. a primary-level report with an empty commitment passes the
			// commitment rule.
			_rules = new List<Rule<ICertifiedReport>>()
			{
				new Rule<ICertifiedReport>()
				{
					Test = (cr) => { return !string.IsNullOrEmpty(cr.Job); },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("[16F] is required.")
				},
				new Rule<ICertifiedReport>()
				{
					Test = (cr) => { return !string.IsNullOrEmpty(cr.PrimaryVendor); },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("Vendor is required.")
				},
				new Rule<ICertifiedReport>()
				{
					Test = (cr) => { return cr.Received ? cr.DateReceived.HasValue : true; },
					Message = "The received date must be a valid date."
				},
				new Rule<ICertifiedReport>()
				{
					Test = (cr) => { return cr.VendorLevel == LienWaiverCompliance.VendorLevelItems.Secondary ? !string.IsNullOrEmpty(cr.Commitment) : true; },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("[20F] is required when the vendor level is secondary.")
				},
				new Rule<ICertifiedReport>()
				{
					Test = (cr) => { return cr.VendorLevel == LienWaiverCompliance.VendorLevelItems.Secondary ? cr.SecondaryVendorId != 0 : true; },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("Secondary vendor is required.")
				},
				new Rule<ICertifiedReport>()
				{
					Test = (cr) => { return cr.WeekEndingDate.HasValue; },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("Week ending date is required.")
				}
			};
		}
	}
}
