/*
 * Fills default payroll values into a PRTransaction by calling a fixed sequence of per-field
 * prefill services, each wrapped in Lazy so it is created only when first used. Each service
 * receives the same transaction, already holding every field set by the calls before it. Moving a
 * call can therefore change what a later service sees, for example amount is prefilled after units
 * and rate. Calls with application "SM" return before anything is checked, changed or created. The
 * equipment cost code service runs only when the user holds an "EQ" license, while every other
 * service runs on each call.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.AccountingCore.Properties;
using VelreLor.TimeEntryServices.Interfaces.Helper;

namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// Implements IPRPrefillService for time entry and holds no state besides its injected
    /// services.
    /// </summary>
    public class PRTimeEntryPrefillService : IPRPrefillService
    {
        /// <summary>
        /// Each field is a Lazy wrapper, so a service is resolved only on the first .Value read in
        /// PrefillDefaultValues and then reused by this instance.
        /// </summary>
        private readonly Lazy<IPRAmountPrefillService> _amountPrefillService;
        private readonly Lazy<IPRCategoryPrefillService> _categoryPrefillService;
        private readonly Lazy<IPRCertifiedClassPrefillService> _certifiedClassPrefillService;
        private readonly Lazy<IPRCertifiedPrefillService> _certifiedPrefillService;
        private readonly Lazy<IPRCheckSequencePrefillService> _checkSequencePrefillService;
        private readonly Lazy<IPRDepartmentPrefillService> _departmentPrefillService;
        private readonly Lazy<IPREQCostCodePrefillService> _eqCostCodePrefillService;
        private readonly Lazy<IPRLocalPrefillService> _localPrefillService;
        private readonly Lazy<IPRMisc1PrefillService> _misc1PrefillService;
        private readonly Lazy<IPRMisc2PrefillService> _misc2PrefillService;
        private readonly Lazy<IPRPayGroupCheckPrefillService> _payGroupCheckPrefillService;
        private readonly Lazy<IPRPayGroupPrefillService> _payGroupPrefillService;
        private readonly Lazy<IPRPayIdPrefillService> _payIdPrefillService;
        private readonly Lazy<IPRPayTotalsPrefillService> _payTotalsPrefillService;
        private readonly Lazy<IPRRatePrefillService> _ratePrefillService;
        private readonly Lazy<IPRShiftPrefillService> _shiftPrefillService;
        private readonly Lazy<IPRStatePrefillService> _statePrefillService;
        private readonly Lazy<IPRUnionClassPrefillService> _unionClassPrefillService;
        private readonly Lazy<IPRUnionLocalPrefillService> _unionLocalPrefillService;
        private readonly Lazy<IPRUnionPrefillService> _unionPrefillService;
        private readonly Lazy<IPRUnitsPrefillService> _unitsPrefillService;
        private readonly Lazy<IPRWCCodePrefillService> _wcCodePrefillService;
        private readonly Lazy<IPRWCStatePrefillService> _wcStatePrefillService;
        private readonly Lazy<IPRPayTypePrefillService> _payTypePrefillService;

        /// <summary>
        /// Read only for the "EQ" license check that controls whether the equipment cost code is
        /// prefilled.
        /// </summary>
        private readonly Lazy<IAuthorizationHelper> _authorizationHelper;

        /// <summary>
        /// Every argument is null-checked, but no Lazy is forced here, so none of the wrapped
        /// services is built by the constructor.
        /// </summary>
        public PRTimeEntryPrefillService(Lazy<IPRAmountPrefillService> prAmountPrefillService,
            Lazy<IPRCategoryPrefillService> prCategoryPrefillService,
            Lazy<IPRCertifiedClassPrefillService> prCertifiedClassPrefillService,
            Lazy<IPRCertifiedPrefillService> prCertifiedPrefillService,
            Lazy<IPRCheckSequencePrefillService> prCheckSequencePrefillService,
            Lazy<IPRDepartmentPrefillService> prDepartmentPrefillService,
            Lazy<IPREQCostCodePrefillService> prEQCostCodePrefillService,
            Lazy<IPRLocalPrefillService> prLocalPrefillService,
            Lazy<IPRMisc1PrefillService> prMisc1PrefillService,
            Lazy<IPRMisc2PrefillService> prMisc2PrefillService,
            Lazy<IPRPayGroupCheckPrefillService> prPayGroupCheckPrefillService,
            Lazy<IPRPayGroupPrefillService> prPayGroupPrefillService,
            Lazy<IPRPayIdPrefillService> prPayIdPrefillService,
            Lazy<IPRPayTotalsPrefillService> prPayTotalsPrefillService,
            Lazy<IPRRatePrefillService> prRatePrefillService,
            Lazy<IPRShiftPrefillService> prShiftPrefillService,
            Lazy<IPRStatePrefillService> prStatePrefillService,
            Lazy<IPRUnionClassPrefillService> prUnionClassPrefillService,
            Lazy<IPRUnionLocalPrefillService> pRUnionLocalPrefillService,
            Lazy<IPRUnionPrefillService> prUnionPrefillService,
            Lazy<IPRWCCodePrefillService> prWCCodePrefillService,
            Lazy<IPRWCStatePrefillService> prWCStatePrefillService,
            Lazy<IPRUnitsPrefillService> prUnitsPrefillService,
            Lazy<IPRPayTypePrefillService> prPayTypePrefillService,
            Lazy<IAuthorizationHelper> authorizationHelper)
        {
            // Any null argument fails construction with ArgumentNullException naming that
            // parameter.
            _amountPrefillService = prAmountPrefillService ?? throw new ArgumentNullException(nameof(prAmountPrefillService));
            _categoryPrefillService = prCategoryPrefillService ?? throw new ArgumentNullException(nameof(prCategoryPrefillService));
            _certifiedClassPrefillService = prCertifiedClassPrefillService ?? throw new ArgumentNullException(nameof(prCertifiedClassPrefillService));
            _certifiedPrefillService = prCertifiedPrefillService ?? throw new ArgumentNullException(nameof(prCertifiedPrefillService));
            _checkSequencePrefillService = prCheckSequencePrefillService ?? throw new ArgumentNullException(nameof(prCheckSequencePrefillService));
            _departmentPrefillService = prDepartmentPrefillService ?? throw new ArgumentNullException(nameof(prDepartmentPrefillService));
            _eqCostCodePrefillService = prEQCostCodePrefillService ?? throw new ArgumentNullException(nameof(prEQCostCodePrefillService));
            _localPrefillService = prLocalPrefillService ?? throw new ArgumentNullException(nameof(prLocalPrefillService));
            _misc1PrefillService = prMisc1PrefillService ?? throw new ArgumentNullException(nameof(prMisc1PrefillService));
            _misc2PrefillService = prMisc2PrefillService ?? throw new ArgumentNullException(nameof(prMisc2PrefillService));
            _payGroupCheckPrefillService = prPayGroupCheckPrefillService ?? throw new ArgumentNullException(nameof(prPayGroupCheckPrefillService));
            _payGroupPrefillService = prPayGroupPrefillService ?? throw new ArgumentNullException(nameof(prPayGroupPrefillService));
            _payIdPrefillService = prPayIdPrefillService ?? throw new ArgumentNullException(nameof(prPayIdPrefillService));
            _payTotalsPrefillService = prPayTotalsPrefillService ?? throw new ArgumentNullException(nameof(prPayTotalsPrefillService));
            _ratePrefillService = prRatePrefillService ?? throw new ArgumentNullException(nameof(prRatePrefillService));
            _shiftPrefillService = prShiftPrefillService ?? throw new ArgumentNullException(nameof(prShiftPrefillService));
            _statePrefillService = prStatePrefillService ?? throw new ArgumentNullException(nameof(prStatePrefillService));
            _unionClassPrefillService = prUnionClassPrefillService ?? throw new ArgumentNullException(nameof(prUnionClassPrefillService));
            _unionLocalPrefillService = pRUnionLocalPrefillService ?? throw new ArgumentNullException(nameof(pRUnionLocalPrefillService));
            _unionPrefillService = prUnionPrefillService ?? throw new ArgumentNullException(nameof(prUnionPrefillService));
            _wcCodePrefillService = prWCCodePrefillService ?? throw new ArgumentNullException(nameof(prWCCodePrefillService));
            _wcStatePrefillService = prWCStatePrefillService ?? throw new ArgumentNullException(nameof(prWCStatePrefillService));
            _unitsPrefillService = prUnitsPrefillService ?? throw new ArgumentNullException(nameof(prUnitsPrefillService));
            _payTypePrefillService = prPayTypePrefillService ?? throw new ArgumentNullException(nameof(prPayTypePrefillService));
            _authorizationHelper = authorizationHelper ?? throw new ArgumentNullException(nameof(authorizationHelper));
        }

        /// <summary>
        /// Sets fields on the given object in place and returns nothing, so the caller sees the
        /// result through the object it passed in.
        /// </summary>
        public void PrefillDefaultValues(string application, PRTransaction transactionItem)
        {
            // "SM" is checked before the null check, so a null transaction with application "SM"
            // returns quietly instead of throwing.
            if (application == "SM")
            {
                return;
            }

            // The exception gets a validation message string as its parameter name, not the name
            // of a parameter.
            if (transactionItem == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }
            // The origin application and the fixed source value 8 are set before any prefill
            // service runs, so every service can read them.
            transactionItem.ApplicationOfOrigin = application;
            transactionItem.Source = 8;
            // Pay ID is filled first, so each later service sees the pay ID chosen here.
            transactionItem.PayID = _payIdPrefillService.Value.GetPrefillPayId(transactionItem);
            // Pay type is filled right after pay ID, ahead of category and the remaining fields.
            transactionItem.PayType = _payTypePrefillService.Value.PrefillPayType(transactionItem);
            transactionItem.Category = _categoryPrefillService.Value.PrefillCategory(transactionItem);
            transactionItem.UnionID = _unionPrefillService.Value.PrefillUnion(transactionItem);
            transactionItem.UnionLocal = _unionLocalPrefillService.Value.PrefillUnionLocal(transactionItem);
            transactionItem.UnionClass = _unionClassPrefillService.Value.PrefillUnionClass(transactionItem);
            transactionItem.WCCode = _wcCodePrefillService.Value.PrefillWCCode(transactionItem);
            transactionItem.WCState = _wcStatePrefillService.Value.PrefillWCState(transactionItem);
            transactionItem.Department = _departmentPrefillService.Value.PrefillDepartment(transactionItem);
            transactionItem.Misc1 = _misc1PrefillService.Value.PrefillMisc1(transactionItem);
            transactionItem.Misc2 = _misc2PrefillService.Value.PrefillMisc2(transactionItem);
            transactionItem.State = _statePrefillService.Value.PrefillState(transactionItem);
            transactionItem.Local = _localPrefillService.Value.PrefillLocal(transactionItem);
            transactionItem.Shift = _shiftPrefillService.Value.PrefillShift(transactionItem);
            transactionItem.Certified = _certifiedPrefillService.Value.PrefillCertified(transactionItem);
            transactionItem.CertifiedClass = _certifiedClassPrefillService.Value.PrefillCertifiedClass(transactionItem);
            // Units and rate are set before amount, so the amount service sees both values already
            // in place.
            transactionItem.Units = _unitsPrefillService.Value.PrefillUnits(transactionItem);
            transactionItem.Rate = _ratePrefillService.Value.PrefillRate(transactionItem);
            transactionItem.Amount = _amountPrefillService.Value.PrefillAmount(transactionItem);
            // The empty string is passed through as the second license argument, and an unlicensed
            // user leaves EQCostCode as it was.
            if (_authorizationHelper.Value.UserIsLicensed("EQ", string.Empty))
            {
                transactionItem.EQCostCode = _eqCostCodePrefillService.Value.PrefillEQCostCode(transactionItem);
            }
            // Check sequence and pay group are filled after all coding fields and before the
            // totals and pay group check services run.
            transactionItem.CheckSequence = _checkSequencePrefillService.Value.PrefillCheckSequence(transactionItem);
            transactionItem.PayGroup = _payGroupPrefillService.Value.PrefillPayGroup(transactionItem);
            // Changes these services make to the passed-in object reach the caller, while the
            // assignment only rebinds the local parameter.
            transactionItem = _payTotalsPrefillService.Value.PrefillPayTotals(transactionItem);
            transactionItem = _payGroupCheckPrefillService.Value.PrefillPayGroupCheck(transactionItem);
        }
    }
}
