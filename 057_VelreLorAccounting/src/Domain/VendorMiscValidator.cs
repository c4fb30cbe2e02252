/*
 * Validates IVendorMiscFlat records. Vendor, compliance type and jurisdiction must each be
 * non-empty, and a record marked received needs a received date; failures are reported in this
 * list order.
 */
using System.Collections.Generic;

namespace VelreLor.Accounting.Domain
{
	public class VendorMiscValidator : ValidatorBase<IVendorMiscFlat>
	{
		public VendorMiscValidator()
		{
			// Unlike JobMiscValidator there is no job rule here, but a jurisdiction is required.
			_rules = new List<Rule<IVendorMiscFlat>>()
			{
				new Rule<IVendorMiscFlat>()
				{
					Test = (vm) => { return !string.IsNullOrEmpty(vm.VMVendor); },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("Vendor is required.")
				},
				new Rule<IVendorMiscFlat>()
				{
					Test = (vm) => { return vm.VMReceived ? vm.VMDateReceived.HasValue : true; },
					Message = "The received date must be a valid date."
				},
				new Rule<IVendorMiscFlat>()
				{
					Test = (vm) => { return !string.IsNullOrEmpty(vm.VMComplianceType); },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("[206F] is required.")
				},
				new Rule<IVendorMiscFlat>()
				{
					Test = (vm) => { return !string.IsNullOrEmpty(vm.VMJurisdiction); },
					Message = RepTermCodeWrapper.ReplaceCustomDescriptions("[207F] is required.")
				}
			};
		}
	}
}
