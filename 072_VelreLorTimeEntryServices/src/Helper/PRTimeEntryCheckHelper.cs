namespace VelreLor.TimeEntryServices.Helper
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
    using VelreLor.AccountingCore.Models;
    using VelreLor.TimeEntryServices.Interfaces;
    using System;
    using System.Collections.Generic;
    using VelreLor.AccountingCore.Extensions;
    using VelreLor.AccountingCore.Properties;

    /// <summary>
    /// Helper class for handling PR checks in the time entry flow
    /// </summary>
    public class PRTimeEntryCheckHelper : IPRTimeEntryCheckHelper
    {
        /// <summary>
        /// The status codes are numbered 1 to 6. Open, OpenUpdate and Update mark checks that can
        /// still be changed, while Printed, Manual and Void lock a check.
        /// </summary>
        private const short OpenStatus = 1;
        private const short OpenUpdateStatus = 2;
        private const short UpdateStatus = 3;
        private const short PrintedStatus = 4;
        private const short ManualStatus = 5;
        private const short VoidStatus = 6;

        /// <summary>
        /// This is the highest check sequence allowed for one employee and period end date.
        /// Sequence 50 is still accepted, and 51 is rejected.
        /// </summary>
        private const short MaximumNumberOfChecks = 50;

        /// <summary>
        /// The pay type codes are keys into CheckTransactionAppliers. Code 5 has no applier, so
        /// ProcessInterfaceCheck rejects it.
        /// </summary>
        private const int RegularPayType = 1;
        private const int OvertimePayType = 2;
        private const int OtherPayType = 3;
        private const int TipsPayType = 4;
        private const int SalaryPayType = 6;

        private readonly Lazy<IPRTCheckRepository> _prtNewCheckRepository; // Injected

        private readonly ICustomDescriptionService _customDescriptionService; // Injected

        /// <summary>
        /// Constructor for <see cref="PRTimeEntryCheckHelper"/>
        /// </summary>
        /// <param name="prtNewCheckRepository">Repository for working with PRT checks, injected</param>
        /// <param name="customDescriptionService">the service for handling custom descriptions, injected</param>
        public PRTimeEntryCheckHelper(Lazy<IPRTCheckRepository> prtNewCheckRepository, ICustomDescriptionService customDescriptionService)
        {
            // The repository is stored without a null check and is resolved lazily on first use.
            _prtNewCheckRepository = prtNewCheckRepository;

            _customDescriptionService = customDescriptionService;
        }

        /// <summary>
        /// Ensures that check exists. If it doesn't, it's generated and saved. If the check is in open status, it's changed to update.
        /// </summary>
        /// <param name="transaction">The transaction</param>
        public void EnsureCheckExists(PRTransaction transaction)
        {
            if (transaction == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // This looks for any check for this employee and period that is still open in some
            // form. If one exists, no new sequence is used.
            var check = _prtNewCheckRepository.Value.GetFirstCheckWithStatus(transaction.Employee, transaction.PeriodEndDate, new short[] { OpenUpdateStatus, OpenStatus, UpdateStatus }); // check to see if there is a check already

            if (check == null)
            {
                check = CreateNewCheck(transaction);

                // This adds the check through the repository without opening a transaction of its
                // own. The caller has to wrap it in one if the add must be atomic with other
                // writes.
                _prtNewCheckRepository.Value.Add(check); // Not wrapped in a transaction because we expect this to be called from a method that will wrap it in a transaction as neeeded.
            }
            else if (check.Check_Status.Equals(OpenUpdateStatus))
            {
                // OpenUpdate becomes Update. A check that is already Open or Update is left as it
                // is and not saved again.
                check.Check_Status = UpdateStatus;

                _prtNewCheckRepository.Value.Update(check);
            }
        }

        /// <summary>
        /// Process the interface Check
        /// </summary>
        /// <param name="transaction">Interface Transaction, validated</param>
        public void ProcessInterfaceCheck(PRTransaction transaction)
        {
            if (transaction == null)
            {
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }

            // The pay type is checked before the repository is touched. An unknown type never
            // reads or writes a check.
            if (!CheckTransactionAppliers.ContainsKey(transaction.PayType))
            {
                throw new ValidationException(ValidationMessages.InvalidPayType);
            }

            // The lookup uses the full key, including the transaction's CheckSequence. A check
            // with a different sequence is treated as missing, and a new one is added.
            PRTCheck check = _prtNewCheckRepository.Value.Get(new PRTCheckKey() { Employee = transaction.Employee, Period_End_Date = transaction.PeriodEndDate, Check_Sequence = transaction.CheckSequence });

            if (check != null) // if the check exists, it is updated
            {
                // This throws for printed, voided or manual checks and for checks with deposits,
                // so the pay totals below never change a locked check.
                ValidateCheck(check); // make sure the check can be altered

                check = CheckTransactionAppliers[transaction.PayType](check, transaction); // update certain fields based off of the pay type (regular, overtime, or other)

                // Open stays Open, and every other status that got past ValidateCheck becomes
                // Update.
                if (check.Check_Status != OpenStatus) // Set to create/update
                {
                    check.Check_Status = UpdateStatus;
                }

                // No deductions are applied here, so net pay and the check amount are both set to
                // gross. For example, a gross of 800 gives a net and check amount of 800. The
                // process sequence is reset to 0.
                check.Net_Pay = check.Gross_Pay; // total up new totals
                check.Check_Amount = check.Gross_Pay;
                check.Process_Seq_Number = 0;

                _prtNewCheckRepository.Value.Update(check);
            }
            else // If the check isn't present, create a new check
            {
                // The applier adds to the fields that MapToCheck fills in, so any amounts already
                // mapped from the transaction are added to rather than replaced.
                check = transaction.MapToCheck();

                check = CheckTransactionAppliers[transaction.PayType](check, transaction);

                check.Check_Status = OpenStatus; // default to open

                check.Net_Pay = check.Gross_Pay; // total up new totals
                check.Check_Amount = check.Gross_Pay;
                check.Process_Seq_Number = 0;

                _prtNewCheckRepository.Value.Add(check);
            }
        }

        /// <summary>
        /// Evaluates related checks for a specific employee and pay run to ensure a pay run hasn't already been processed.
        /// </summary>
        /// <param name="employee">The employee</param>
        /// <param name="periodEndDate">The runs period end date</param>
        public void ValidateCheck(string employee, DateTime periodEndDate)
        {
            // Any printed or manual check for this employee and period blocks the run, whatever
            // the sequence.
            if (_prtNewCheckRepository.Value.GetFirstCheckWithStatus(employee, periodEndDate, new short[] { PrintedStatus, ManualStatus }) != null)
            {
                throw new ValidationException(ValidationMessages.CheckHasAlreadyBeenProcessed);
            }
        }

        /// <summary>
        /// Validation method to determine whether an existing check may have been altered
        /// Portions inspired by sub Validate_Matching_Check_Status
        /// </summary>
        /// <param name="check">Check in question</param>
        public void ValidateCheck(PRTCheck check)
        {
            if (check == null)
            {
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }

            // The order of these checks decides which message a caller sees. Printed, void and
            // manual are tested before the deposit run.
            if (check.Check_Status == PrintedStatus)
            {
                throw new ValidationException(ValidationMessages.CheckPrintedMayNotAlter.ApplyCustomDescriptions(_customDescriptionService));
            }

            if (check.Check_Status == VoidStatus)
            {
                throw new ValidationException(ValidationMessages.CheckVoidedMayNotAlter.ApplyCustomDescriptions(_customDescriptionService));
            }

            if (check.Check_Status == ManualStatus)
            {
                throw new ValidationException(ValidationMessages.CheckManualMayNotAlter.ApplyCustomDescriptions(_customDescriptionService));
            }

            // Any deposit run number above zero locks the check, even when its status would
            // otherwise allow changes.
            if (check.Deposit_Run_Number > 0)
            {
                throw new ValidationException(ValidationMessages.DepositsGeneratedMayNotAlter.ApplyCustomDescriptions(_customDescriptionService));
            }
        }

        /// <summary>
        /// Creates a new Check and sets the appropriate sequence number
        /// </summary>
        /// <param name="transaction">The transaction to attempt to write</param>
        /// <returns>The generated <see cref="PRTCheck"/></returns>
        private PRTCheck CreateNewCheck(PRTransaction transaction)
        {
            // The next sequence comes from the repository. Values up to 50 are accepted, and
            // anything higher throws before a check is built.
            short nextSequence = _prtNewCheckRepository.Value.GetNextCheckSequence(transaction.Employee, transaction.PeriodEndDate);

            if (nextSequence > MaximumNumberOfChecks)
            {
                throw new InvalidOperationException(ValidationMessages.GreaterThan50Checks);
            }

            PRTCheck check = new PRTCheck()
            {
                Employee = transaction.Employee,
                Period_End_Date = transaction.PeriodEndDate,
                Check_Sequence = nextSequence,
                Appl_of_Origin = transaction.ApplicationOfOrigin,
                Check_Status = OpenStatus,
                Source = transaction.Source,
                Pay_Group = transaction.PayGroup,
            };

            // A default begin date means none was given, so Period_Begin_Date is left unset
            // instead of being written as the default date.
            if (!transaction.PeriodBeginDate.Equals(default(DateTime)))
            {
                check.Period_Begin_Date = transaction.PeriodBeginDate;
            }

            return check;
        }

        /// <summary>
        /// Gets the applier that will be able to update a certain field on a check, based off of the transaction's pay type
        /// </summary>
        private Dictionary<int, Func<PRTCheck, PRTransaction, PRTCheck>> CheckTransactionAppliers = new Dictionary<int, Func<PRTCheck, PRTransaction, PRTCheck>>()
        {
            [RegularPayType] = (check, transaction) =>
            {
                // A null Units or Amount counts as zero, so a transaction with no values leaves
                // the totals as they were.
                check.Regular_Hours += transaction.Units.GetValueOrDefault();
                check.Regular_Pay += transaction.Amount.GetValueOrDefault();
                check.Gross_Pay += transaction.Amount.GetValueOrDefault();
                return check;
            },
            [OvertimePayType] = (check, transaction) =>
            {
                check.Overtime_Hours += transaction.Units.GetValueOrDefault();
                check.Overtime_Pay += transaction.Amount.GetValueOrDefault();
                check.Gross_Pay += transaction.Amount.GetValueOrDefault();
                return check;
            },
            [OtherPayType] = (check, transaction) =>
            {
                check.Other_Pay += transaction.Amount.GetValueOrDefault();
                check.Gross_Pay += transaction.Amount.GetValueOrDefault();
                return check;
            },
            [SalaryPayType] = (check, transaction) =>
            {
                // Salary adds to Other_Pay and gross in the same way as Other; no hours are kept.
                check.Other_Pay += transaction.Amount.GetValueOrDefault();
                check.Gross_Pay += transaction.Amount.GetValueOrDefault();
                return check;
            },
            [TipsPayType] = (check, transaction) =>
            {
                // Tips go only to Other_Pay and never reach Gross_Pay. As a result, tips are left
                // out of the net pay and check amount that are set from gross.
                check.Other_Pay += transaction.Amount.GetValueOrDefault();
                return check;
            }
        };
    }
}
