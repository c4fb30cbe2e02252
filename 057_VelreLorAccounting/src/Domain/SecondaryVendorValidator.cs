/*
 * Validates an IJCSecondaryVendor record. Its secondary vendor name and commitment must be
 * non-empty, and a primary vendor is required only when ApplicationAccessor reports the AP
 * application as installed.
 */
using System.Collections.Generic;
using Sage.MINOVIO.ApplicationAccessor;

namespace VelreLor.Accounting.Domain
{
	public class SecondaryVendorValidator : ValidatorBase<IJCSecondaryVendor>
	{
		public SecondaryVendorValidator()
		{
			// The installed check sits inside the test delegate, so it is asked again on every
			// validation call rather than once at construction.
			_rules = new List<Rule<IJCSecondaryVendor>>()
			{
				new Rule<IJCSecondaryVendor>()
				{
					Test = (sv) => { return !string.IsNullOrEmpty(sv.SecondaryVendorName); },
					Message = "Secondary Vendor is required."
				},
				new Rule<IJCSecondaryVendor>()
				{
					Test = (sv) => { return ApplicationAccessor.IsApplicationInstalled("AP") ? !string.IsNullOrEmpty(sv.PrimaryVendor) : true; },
					Message = "Vendor is required."
				},
				new Rule<IJCSecondaryVendor>()
				{
					Test = (sv) => { return !string.IsNullOrEmpty(sv.Commitment); },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("[20F] is required.")
				}
			};
		}
	}
}
