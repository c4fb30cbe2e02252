/*
 * Runs each per-field validator over one PR transaction and collects their failures on the
 * transaction instead of stopping at the first one. ValidatePRTransaction wraps every check in
 * ProcessValidation. That method catches a ValidationException and appends its message to the
 * transaction's validation error list, creating the list on first use. The JC, EQ and GL checks
 * run only when both the matching license flag and the interface flag are set. A call can throw at
 * most one exception, so the list gains at most one message per check.
 */
using System;
using System.Globalization;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces;
using VelreLor.TimeEntryServices.Interfaces.Helper;
using VelreLor.TimeEntryServices.Validators;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators
{
    public class PRInterfaceTransactionValidator : PRTransactionValidatorBase
    {
        private readonly IPRCertifiedClassValidator _certifiedClassValidator;

        private readonly IPRCheckSequenceValidator _checkSequenceValidator;

        private readonly IPRDateValidator _dateValidator;

        private readonly IPRDepartmentValidator _departmentValidator;

        private readonly IPREmployeeValidator _employeeValidator;

        private readonly IPREQInfoValidator _eqInfoValidator;

        private readonly IPRGLAccountValidator _glAccountValidator;

        private readonly IPRJCInfoValidator _jcInfoValidator;

        private readonly IPRLocalValidator _localValidator;

        private readonly IPRPayIdValidator _payIdValidator;

        private readonly IPRPeriodBeginDateValidator _periodBeginDateValidator;

        private readonly IPRPeriodEndDateValidator _periodEndDateValidator;

        private readonly IPRSMTimeTransactionIdValidator _prSmTimeTransactionIdValidator;
        /// <summary>
        /// Shared by the State and WCState checks, so the same tax group rule applies to both
        /// fields.
        /// </summary>
        private readonly IPRStateValidator _stateValidator;
        private readonly IPRUnionInfoValidator _unionInfoValidator;

        /// <summary>
        /// The last three arguments go to the base class; the license and interface flags read in
        /// ValidatePRTransaction are inherited members, not defined here.
        /// </summary>
        public PRInterfaceTransactionValidator(
            IPRCertifiedClassValidator certifiedClassValidator,
            IPRCheckSequenceValidator checkSequenceValidator,
            IPRDateValidator dateValidator,
            IPRDepartmentValidator departmentValidator,
            IPREmployeeValidator employeeValidator,
            IPREQInfoValidator eqInfoValidator,
            IPRGLAccountValidator glAccountValidator,
            IPRJCInfoValidator jcInfoValidator,
            IPRLocalValidator localValidator,
            IPRPayIdValidator payIdValidator,
            IPRPeriodBeginDateValidator periodBeginDateValidator,
            IPRPeriodEndDateValidator periodEndDateValidator,
            IPRSMTimeTransactionIdValidator prSmTimeTransactionIdValidator,
            IPRStateValidator stateValidator,
            IPRUnionInfoValidator unionInfoValidator,
            IApplicationInterfacesService applicationInterfacesService,
            IAuthorizationHelper authorizationHelper,
            IPervasiveConnect connect)
            : base(connect, applicationInterfacesService, authorizationHelper)
        {
            _certifiedClassValidator = certifiedClassValidator;
            _checkSequenceValidator = checkSequenceValidator;
            _dateValidator = dateValidator;
            _departmentValidator = departmentValidator;
            _employeeValidator = employeeValidator;
            _eqInfoValidator = eqInfoValidator;
            _glAccountValidator = glAccountValidator;
            _jcInfoValidator = jcInfoValidator;
            _localValidator = localValidator;
            _payIdValidator = payIdValidator;
            _periodBeginDateValidator = periodBeginDateValidator;
            _periodEndDateValidator = periodEndDateValidator;
            _prSmTimeTransactionIdValidator = prSmTimeTransactionIdValidator;
            _stateValidator = stateValidator;
            _unionInfoValidator = unionInfoValidator;
        }


        /// <summary>
        /// A null transaction is thrown rather than collected, because there is no object to hold
        /// the message.
        /// </summary>
        public override void ValidatePRTransaction(PRTransaction transaction)
        {
            if (transaction == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.PassedArgumentNull));
            }

            //Employee
            ProcessValidation(() =>
            {
                // Each check is its own ProcessValidation call, so one failure does not stop the
                // rest; for example, a blank pay ID and a missing period end date together yield
                // two messages.
                _employeeValidator.ValidateEmployee(transaction.Employee);
            }, transaction);

            //PeriodBeginDateValidator
            ProcessValidation(() =>
            {
                _periodBeginDateValidator.ValidatePeriodBeginDate(transaction.PeriodBeginDate);
            }, transaction);

            //PeriodEndDateValidator
            ProcessValidation(() =>
            {
                _periodEndDateValidator.ValidatePeriodEndDate(transaction.PeriodEndDate);
            }, transaction);

            //Check Sequence
            ProcessValidation(() =>
            {
                _checkSequenceValidator.ValidateCheckSequence(transaction.CheckSequence);
            }, transaction);

            //JCInfo
            if (IsJCLicensed && IsPRJCInterfaceActive)
            {
                // Both flags must be true; if either is false, job cost fields are not validated
                // at all, so a blank job with a cost code passes.
                ProcessValidation(() =>
                {
                    _jcInfoValidator.ValidateJCInfo(transaction.Job, transaction.CostCode, transaction.Extra, transaction.Category, transaction.WCCode);
                }, transaction);
            }

            //EQInfo
            if (IsEQLicensed && IsPREQInterfaceActive)
            {
                // Same gating for equipment; when it is skipped, the EQ license check inside that
                // validator is not reached either.
                ProcessValidation(() =>
                {
                    _eqInfoValidator.ValidateEQInfo(transaction.Equipment, transaction.EQCostCode);
                }, transaction);
            }

            //UnionInfo
            ProcessValidation(() =>
            {
                _unionInfoValidator.ValidateUnionInfo(transaction.UnionID, transaction.UnionLocal, transaction.UnionClass);
            }, transaction);


            //State
            ProcessValidation(() =>
            {
                _stateValidator.ValidateState(transaction.State);
            }, transaction);


            //Department
            ProcessValidation(() =>
            {
                _departmentValidator.ValidateDepartment(transaction.Department);
            }, transaction);

            //GLAccount
            if (IsGLLicensed && IsPRGLInterfaceActive)
            {
                ProcessValidation(() =>
                {
                    _glAccountValidator.ValidateGLInfo(transaction.ExpenseAccount);
                }, transaction);
            }

            //StateWC
            ProcessValidation(() =>
            {
                // The WC state goes through the same validator as State, and a failure adds the
                // same StateDoesNotExist text as the State check does.
                _stateValidator.ValidateState(transaction.WCState);
            }, transaction);

            //Local
            ProcessValidation(() =>
            {
                _localValidator.ValidateLocal(transaction.Local);
            }, transaction);


            //Date
            ProcessValidation(() =>
            {
                // The date check also takes the period dates, job and employee, and it runs even
                // when the checks on those values have already failed.
                _dateValidator.ValidateDate(transaction.Date, transaction.PeriodEndDate, transaction.PeriodBeginDate, transaction.Job, transaction.Employee);
            }, transaction);


            //PayID
            ProcessValidation(() =>
            {
                _payIdValidator.ValidatePayId(transaction.PayID);
            }, transaction);


            //CertifiedClassification
            ProcessValidation(() =>
            {
                _certifiedClassValidator.ValidateCertifiedClass(transaction.CertifiedClass);
            }, transaction);


            //SMTimeTransactionId
            ProcessValidation(() =>
            {
                // Passes the origin and the numeric ID; the check applies only when the origin is
                // SM.
                _prSmTimeTransactionIdValidator.ValidateSMTimeTransactionId(transaction.ApplicationOfOrigin, transaction.SMTimeTranID);
            }, transaction);

        }

        /// <summary>
        /// Runs one check and turns a ValidationException into an entry on the transaction; any
        /// other exception type is not caught, so it leaves ValidatePRTransaction and skips the
        /// checks after it.
        /// </summary>
        private void ProcessValidation(Action action, PRTransaction transaction)
        {
            try
            {
                action();
            }
            catch (ValidationException e)
            {
                if (transaction.Validation == null)
                {
                    // Created with Processed set to false on the first error; if a Validation
                    // object already exists, its Processed value is left unchanged.
                    transaction.Validation = new AccountingCore.DTO.PRSTimeSheetDTO.Validation { Processed = false };
                }

                if (transaction.Validation.ErrorMessages == null)
                {
                    transaction.Validation.ErrorMessages = new System.Collections.Generic.List<string>();
                }

                // Messages are only appended, never cleared, so running the validator again on the
                // same transaction adds the same messages a second time.
                transaction.Validation.ErrorMessages.Add(e.Message);
            }
        }


    }
}
