/*
 * Validates job miscellaneous compliance entries. Job, vendor and compliance type must each be
 * non-empty, and a received entry needs a received date; ValidatorBase runs the four rules in the
 * order listed.
 */
using System.Collections.Generic;

namespace VelreLor.Accounting.Domain
{
	public class JobMiscValidator : ValidatorBase<IJobMisc>
	{
		public JobMiscValidator()
		{
			// The received rule is conditional: with Received false it returns true regardless of
			// DateReceived.
			_rules = new List<Rule<IJobMisc>>()
			{
				new Rule<IJobMisc>()
				{
					Test = (jm) => { return !string.IsNullOrEmpty(jm.Job); },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("[16F] is required.")
				},
				new Rule<IJobMisc>()
				{
					Test = (jm) => { return !string.IsNullOrEmpty(jm.Vendor); },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("Vendor is required.")
				},
				new Rule<IJobMisc>()
				{
					Test = (jm) => { return jm.Received ? jm.DateReceived.HasValue : true; },
					Message = "The received date must be a valid date."
				},
				new Rule<IJobMisc>()
				{
					Test = (jm) => { return !string.IsNullOrEmpty(jm.ComplianceType); },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("Compliance item is required.")
				}
			};
		}
	}
}
