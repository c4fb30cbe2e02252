/*
 * Extension methods for payroll transactions: a validity test, small null helpers for doubles and
 * strings, and a copy of a transaction's check fields into a new PRTCheck.
 */
using VelreLor.AccountingCore.Entities;
using System;
using System.Linq;

namespace VelreLor.TimeEntryServices.Helper
{
    public static class PRTransactionExtensions
    {
        /// <summary>
        /// A null transaction is invalid. Otherwise it passes when it has no Validation, when
        /// Validation is marked processed, or when there are no error messages, so an unprocessed
        /// transaction with one error message fails.
        /// </summary>
        public static bool IsValid(this PRTransaction transaction)
        {
            if (transaction == null)
            {
                return false;
            }

            return transaction.Validation == null ||
                transaction.Validation.Processed ||
                !transaction.Validation.Processed && 
                    (transaction.Validation.ErrorMessages == null || !transaction.Validation.ErrorMessages.Any());
        }

        /// <summary>
        /// True for null or exactly zero; 0.001 counts as a value.
        /// </summary>
        public static bool IsNullOrZero(this double? value)
        {
            return !value.HasValue || value.Equals(0d);
        }

        /// <summary>
        /// Only null and "" become null; whitespace such as " " is returned unchanged.
        /// </summary>
        public static string SetNullIfEmpty(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            return value;
        }

        /// <summary>
        /// Returns null for a null transaction. Cash_Account takes the transaction's
        /// ExpenseAccount, and Process_Run_Number is the current Unix time in seconds, so two
        /// checks mapped in the same second share a run number.
        /// </summary>
        public static PRTCheck MapToCheck(this PRTransaction transaction)
        {
            if (transaction == null)
            {
                return null;
            }

            return new PRTCheck
            {
                Appl_of_Origin = transaction.ApplicationOfOrigin,
                Bank_Account = transaction.Bank,
                Batch = transaction.Batch,
                Cash_Account = transaction.ExpenseAccount,
                Check_Number = transaction.CheckNumber,
                Check_Sequence = transaction.CheckSequence,
                Check_Status = transaction.CheckStatus,
                Custom_Sort = transaction.CustomSort,
                Days = transaction.Days,
                Deposit_Run_Number = transaction.DepositRunNumber,
                Direct_Deposits = transaction.DirectDeposits,
                Employee = transaction.Employee,
                Employer_Taxes = transaction.EmployerTaxes,
                Fringes = transaction.Fringes,
                Gross_Pay = transaction.GrossPay,
                Misc_Deductions = transaction.MiscDeductions,
                Net_Pay = transaction.NetPay,
                Pay_Group = transaction.PayGroup,
                Pay_Periods = transaction.PayPeriods,
                Period_Begin_Date = transaction.PeriodBeginDate,
                Period_End_Date = transaction.PeriodEndDate,
                Process_Run_Number = DateTimeOffset.Now.ToUnixTimeSeconds(),
                Regular_Hours = transaction.RegularHours,
                Regular_Pay = transaction.RegularPay,
                Source = transaction.Source,
                Weeks = transaction.Weeks
            };
        }
    }
}
