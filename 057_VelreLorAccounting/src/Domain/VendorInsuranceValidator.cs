/*
 * Validates vendor insurance with a single rule, so IsValid and every error method depend only on
 * the vendor field being non-empty.
 */
using System.Collections.Generic;

namespace VelreLor.Accounting.Domain
{
	public class VendorInsuranceValidator : ValidatorBase<IVendorInsurance>
	{
		public VendorInsuranceValidator()
		{
			_rules = new List<Rule<IVendorInsurance>>()
			{
				new Rule<IVendorInsurance>()
				{
					Test = (vi) => { return !string.IsNullOrEmpty(vi.Vendor); },
					Message = "Vendor cannot be empty."
				}
			};
		}
	}
}
