/*
 * Validates commitment insurance with two rules: the commitment must be non-empty, and a record
 * flagged as received must carry a received date.
 */
using System.Collections.Generic;

namespace VelreLor.Accounting.Domain
{
	public class CommitmentInsuranceValidator : ValidatorBase<ICommitmentInsurance>
	{
		public CommitmentInsuranceValidator()
		{
			// With Received false the date rule returns true whatever ReceivedDate holds.
			_rules = new List<Rule<ICommitmentInsurance>>()
			{
				new Rule<ICommitmentInsurance>()
				{
					Test = (ci) => { return !string.IsNullOrEmpty(ci.Commitment); },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("[20I] cannot be empty.")
				},
				new Rule<ICommitmentInsurance>()
				{
					Test = (ci) => { return ci.Received ? ci.ReceivedDate.HasValue : true; },
					Message = "The received date must be a valid date."
				}
			};
		}
	}
}
