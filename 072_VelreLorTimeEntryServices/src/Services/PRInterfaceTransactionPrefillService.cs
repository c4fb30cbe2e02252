/*
 * Runs every field prefill for a payroll transaction in one fixed order, writing each result back
 * onto the transaction before calling the next service. Each service is injected as a Lazy, so it
 * is only created on its first Value access. A single non-SM call touches all nineteen, so all of
 * them are created then. Later services can see fields filled by earlier ones, and the pay group
 * check runs last because it depends on PayGroup.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRInterfaceTransactionPrefillService : IPRPrefillService
    {
        /// <summary>
        /// Each Lazy is held for this object's lifetime, so a service instance, once created, is
        /// reused by every later call on this object.
        /// </summary>
        private readonly Lazy<IPRAmountPrefillService> _amountPrefillService;
        private readonly Lazy<IPRCertifiedClassPrefillService> _certifiedClassPrefillService;
        private readonly Lazy<IPRCertifiedPrefillService> _certifiedPrefillService;
        private readonly Lazy<IPRCheckSequencePrefillService> _checkSequencePrefillService;
        private readonly Lazy<IPRDepartmentPrefillService> _departmentPrefillService;
        private readonly Lazy<IPRLocalPrefillService> _localPrefillService;
        private readonly Lazy<IPRMisc1PrefillService> _misc1PrefillService;
        private readonly Lazy<IPRMisc2PrefillService> _misc2PrefillService;
        private readonly Lazy<IPRPayGroupPrefillService> _payGroupPrefillService;
        private readonly Lazy<IPRPayGroupCheckPrefillService> _payGroupCheckPrefillService;
        private readonly Lazy<IPRRatePrefillService> _ratePrefillService;
        private readonly Lazy<IPRShiftPrefillService> _shiftPrefillService;
        private readonly Lazy<IPRStatePrefillService> _statePrefillService;
        private readonly Lazy<IPRUnionClassPrefillService> _unionClassPrefillService;
        private readonly Lazy<IPRUnionLocalPrefillService> _unionLocalPrefillService;
        private readonly Lazy<IPRUnionPrefillService> _unionPrefillService;
        private readonly Lazy<IPRWCCodePrefillService> _wcCodePrefillService;
        private readonly Lazy<IPRWCStatePrefillService> _wcStatePrefillService;
        private readonly Lazy<IPRPayTypePrefillService> _payTypePrefillService;

        /// <summary>
        /// Parameters are stored as given and no Lazy is evaluated here, so constructing this
        /// object builds none of the prefill services.
        /// </summary>
        public PRInterfaceTransactionPrefillService(
            Lazy<IPRAmountPrefillService> amountPrefillService,
            Lazy<IPRCertifiedClassPrefillService> certifiedClassPrefillService,
            Lazy<IPRCertifiedPrefillService> certifiedPrefillService,
            Lazy<IPRCheckSequencePrefillService> checkSequencePrefillService,
            Lazy<IPRDepartmentPrefillService> departmentPrefillService,
            Lazy<IPRLocalPrefillService> localPrefillService,
            Lazy<IPRMisc1PrefillService> misc1PrefillService,
            Lazy<IPRMisc2PrefillService> misc2PrefillService,
            Lazy<IPRPayGroupPrefillService> payGroupPrefillService,
            Lazy<IPRRatePrefillService> ratePrefillService,
            Lazy<IPRShiftPrefillService> shiftPrefillService,
            Lazy<IPRStatePrefillService> statePrefillService,
            Lazy<IPRUnionClassPrefillService> unionClassPrefillService,
            Lazy<IPRUnionLocalPrefillService> unionLocalPrefillService,
            Lazy<IPRUnionPrefillService> unionPrefillService,
            Lazy<IPRWCCodePrefillService> wcCodePrefillService,
            Lazy<IPRWCStatePrefillService> wcStatePrefillService,
            Lazy<IPRPayTypePrefillService> payTypePrefillService,
            Lazy<IPRPayGroupCheckPrefillService> payGroupCheckPrefillService)
        {
            _amountPrefillService = amountPrefillService;
            _certifiedClassPrefillService = certifiedClassPrefillService;
            _certifiedPrefillService = certifiedPrefillService;
            _checkSequencePrefillService = checkSequencePrefillService;
            _departmentPrefillService = departmentPrefillService;
            _localPrefillService = localPrefillService;
            _misc1PrefillService = misc1PrefillService;
            _misc2PrefillService = misc2PrefillService;
            _payGroupPrefillService = payGroupPrefillService;
            _ratePrefillService = ratePrefillService;
            _shiftPrefillService = shiftPrefillService;
            _statePrefillService = statePrefillService;
            _unionClassPrefillService = unionClassPrefillService;
            _unionLocalPrefillService = unionLocalPrefillService;
            _unionPrefillService = unionPrefillService;
            _wcCodePrefillService = wcCodePrefillService;
            _wcStatePrefillService = wcStatePrefillService;
            _payTypePrefillService = payTypePrefillService;
            _payGroupCheckPrefillService = payGroupCheckPrefillService;
        }

        /// <summary>
        /// Fills defaults on transactionItem in place and returns nothing, so callers read the
        /// results from the object they passed in.
        /// </summary>
        public void PrefillDefaultValues(string application, PRTransaction transactionItem)
        {
            // The "SM" check comes before the null check, so an SM call returns with nothing
            // changed even when transactionItem is null. Any other application string, including
            // null, proceeds.
            if (application == "SM")
            {
                return;
            }
            if (transactionItem == null)
            {
                throw new ArgumentNullException(AccountingCore.Properties.ValidationMessages.NoValuePassed);
            }

            // Origin and source are stamped first so every prefill below can see them. Source is
            // always set to the enter-time value, replacing whatever the caller supplied.
            transactionItem.ApplicationOfOrigin = application;
            transactionItem.Source = (short)AccountingCore.Enums.PR.PRT_Source.PR_SRC_ENTER_TIME;
            // Each result is assigned before the next call, which makes the order part of the
            // contract. A service lower down can read any field assigned above it, so moving a
            // line changes what later services see.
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
            transactionItem.Rate = _ratePrefillService.Value.PrefillRate(transactionItem);
            // PrefillPayType and PrefillPayGroup throw on some inputs. When they do, the fields
            // already written above stay on the object and the remaining ones are not prefilled.
            transactionItem.PayType = _payTypePrefillService.Value.PrefillPayType(transactionItem);
            transactionItem.Amount = _amountPrefillService.Value.PrefillAmount(transactionItem);
            transactionItem.CheckSequence = _checkSequencePrefillService.Value.PrefillCheckSequence(transactionItem);
            // PayGroup is settled here because the check prefill on the next line does nothing
            // when PayGroup is null.
            transactionItem.PayGroup = _payGroupPrefillService.Value.PrefillPayGroup(transactionItem);
            // The check service changes the passed object in place and returns it, which is how
            // Days, Weeks, Bank, PayPeriods and CustomSort reach the caller. The assignment only
            // rebinds the parameter.
            transactionItem = _payGroupCheckPrefillService.Value.PrefillPayGroupCheck(transactionItem);
        }
    }
}
