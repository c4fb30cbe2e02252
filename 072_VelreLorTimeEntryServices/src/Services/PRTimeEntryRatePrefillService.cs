/*
 * Fills in a rate for a payroll transaction when none is set, writing it onto the transaction as
 * it goes. The calculation method comes from the employee's pay record, or from the pay record
 * when that is 15 or missing. For any method other than 1, the rate is taken from the employee
 * amount, then the pay amount, then an overtime rate derived for pay type 2. It is finally raised
 * to the best matching pay table rate. The overtime helper swaps the transaction's Pay ID to read
 * table rates for the regular pay and restores it before returning.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;
using System;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRTimeEntryRatePrefillService : IPRRatePrefillService
    {
        private readonly IPRMEmployeePayRepository _prmEmployeePayRepository;
        private readonly IPRSPayRateRepository _prsPayRateRepository;
        private readonly IPRSPayRateSettingRepository _prsPayRateSettingRepository;
        private readonly IPRSPayRepository _prsPayRepository;

        public PRTimeEntryRatePrefillService(
            IPRSPayRateRepository prsPayRateRepository,
            IPRSPayRateSettingRepository prsPayRateSettingRepository,
            IPRSPayRepository prsPayRepository,
            IPRMEmployeePayRepository prmEmployeePayRepository)
        {
            _prsPayRateRepository = prsPayRateRepository ?? throw new ArgumentNullException(nameof(prsPayRateRepository));
            _prsPayRateSettingRepository = prsPayRateSettingRepository ?? throw new ArgumentNullException(nameof(prsPayRateSettingRepository));
            _prsPayRepository = prsPayRepository ?? throw new ArgumentNullException(nameof(prsPayRepository));
            _prmEmployeePayRepository = prmEmployeePayRepository ?? throw new ArgumentNullException(nameof(prmEmployeePayRepository));
        }

        /// <summary>
        /// Rate defaults to the Pay ID's rate, or the employee's pay rate, or the rate in the Payroll Table, whichever of these values is higher.
        /// </summary>
        public double? PrefillRate(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                throw new ArgumentNullException(nameof(transactionItem), ValidationMessages.NoValuePassed);
            }

            // Nothing is computed when a rate exists, when amount and units are both set, or when
            // there is no Pay ID; the current rate, possibly null, is returned.
            if (!transactionItem.Rate.IsNullOrZero() || ((!transactionItem.Amount.IsNullOrZero() && !transactionItem.Units.IsNullOrZero()) || string.IsNullOrEmpty(transactionItem.PayID)))
            {
                return transactionItem.Rate;
            }

            var payDetails = default(PRSPay);
            if (!string.IsNullOrEmpty(transactionItem?.PayID))
            {
                payDetails = _prsPayRepository.Get(new PRSPayKey { Pay_ID = transactionItem.PayID });
            }

            // Salaried pays and unknown Pay IDs leave the rate unchanged.
            if (payDetails != null && !payDetails.Salary)
            {
                var effectiveEmployeePayDetails = default(PRMEmployeePay);
                if (!string.IsNullOrEmpty(transactionItem?.Employee))
                {
                    // The key includes the transaction's current pay type, so a different pay type
                    // finds a different record or none.
                    effectiveEmployeePayDetails = _prmEmployeePayRepository.Get(new PRMEmployeePayKey { Employee = transactionItem.Employee, Pay_ID = transactionItem.PayID, Pay_Type = transactionItem.PayType });
                }

                // Starting at 15 sends a missing employee pay record down the same path as one
                // whose own method is 15, to the pay record's method.
                short calcMethod = 15;

                if (effectiveEmployeePayDetails != null)
                {
                    calcMethod = effectiveEmployeePayDetails.Calc_Method;
                }
                if (calcMethod.Equals(15))
                {
                    calcMethod = payDetails.Calc_Method;
                }
                // Method 1 leaves the rate as it was, still null or zero.
                if (!calcMethod.Equals(1))
                {
                    // Each fallback runs only while the rate is still 0; for example, employee
                    // amount 0 and pay amount 20 give 20.
                    transactionItem.Rate = effectiveEmployeePayDetails?.Amount ?? 0;
                    if (transactionItem.Rate.Equals(0d))
                    {
                        transactionItem.Rate = payDetails.Amount;
                    }
                    // Pay type 2 on the pay record derives the rate from the related regular pay.
                    if (payDetails.Pay_Type.Equals(2) && transactionItem.Rate.Equals(0d))
                    {
                        transactionItem.Rate = RetrieveOTPay(transactionItem);
                    }
                    var payTableAmount = RetrievePayTableRate(transactionItem);

                    // The table rate can only raise the result: a rate of 20 with a best table
                    // rate of 22 gives 22, while a table rate of 18 keeps 20.
                    transactionItem.Rate = Math.Max(payTableAmount, transactionItem.Rate.Value);
                }
            }

            return transactionItem.Rate;
        }

        /// <summary>
        /// Derives an overtime rate from the regular pay that the pay record names. The base is the
        /// larger of the employee's regular amount (pay type 1) and the best table rate for the
        /// regular Pay ID, and it is multiplied by the factor; for example, 20 and 22 with factor
        /// 1.5 give 33. It returns 0 when there is no factor or no regular Pay ID.
        /// </summary>
        private double RetrieveOTPay(PRTransaction transactionItem)
        {
            var otAmount = 0.0;
            var otPayId = default(PRSPay);
            if (!string.IsNullOrEmpty(transactionItem?.PayID))
            {
                // This reads the same pay record the caller already fetched.
                otPayId = _prsPayRepository.Get(new PRSPayKey { Pay_ID = transactionItem.PayID });
            }

            if (otPayId != null)
            {

                if (!otPayId.Factor.Equals(0.00) && !string.IsNullOrEmpty(otPayId.Reg_Pay_ID))
                {
                    var reglrEmployeePayDetails = default(PRMEmployeePay);
                    if (!string.IsNullOrEmpty(transactionItem?.Employee))
                    {
                        reglrEmployeePayDetails = _prmEmployeePayRepository.Get(new PRMEmployeePayKey { Employee = transactionItem.Employee, Pay_ID = otPayId.Reg_Pay_ID, Pay_Type = 1 });

                        if (reglrEmployeePayDetails != null)
                        {
                            otAmount = reglrEmployeePayDetails.Amount;
                        }
                    }
                    // RetrievePayTableRate reads PayID from the transaction, so it is swapped to
                    // the regular Pay ID and restored right afterwards, leaving the caller's Pay
                    // ID intact.
                    var originalPayId = transactionItem.PayID;
                    transactionItem.PayID = otPayId.Reg_Pay_ID;
                    otAmount = Math.Max(RetrievePayTableRate(transactionItem), otAmount) * otPayId.Factor;

                    transactionItem.PayID = originalPayId;
                }
            }

            return otAmount;
        }

        /// <summary>
        /// Returns the highest rate among table rows in which every flagged field matches the
        /// transaction, or 0 when there are no settings or no matching rows. Each rate setting for
        /// the Pay ID gives a rate key and flags for the fields that must match.
        /// </summary>
        private double RetrievePayTableRate(PRTransaction transactionItem) {
            var payID = transactionItem.PayID;
            var maxRate = 0.00;
            var validPayRateSetting = _prsPayRateSettingRepository.GetList(payID);

            if (validPayRateSetting == null)
            {
                return 0;
            }

            foreach (var itemPayRateSetting in validPayRateSetting)
            {
                var payRates = _prsPayRateRepository.GetList(new PRSPayRateKey { Pay_Rate_Key = itemPayRateSetting.Pay_Rate_Key});
                if (payRates == null)
                {
                    continue;
                }

                foreach (var itemPayRate in payRates)
                {

                    // A flag that is on requires equality on that field. Text is compared ignoring
                    // case, Certified as a bool, and the day as the weekday number of the
                    // transaction date, with Sunday as 0. Unflagged fields are ignored.
                    if (itemPayRateSetting.Employee && !itemPayRate.Employee.Equals(transactionItem.Employee, StringComparison.OrdinalIgnoreCase)
                        || (itemPayRateSetting.Job && !itemPayRate.Job.Equals(transactionItem.Job, StringComparison.OrdinalIgnoreCase))
                        || (itemPayRateSetting.Extra && !itemPayRate.Extra.Equals(transactionItem.Extra, StringComparison.OrdinalIgnoreCase))
                        || (itemPayRateSetting.JC_Cost_Code && !itemPayRate.JC_Cost_Code.Equals(transactionItem.CostCode, StringComparison.OrdinalIgnoreCase))
                        || (itemPayRateSetting.JC_Category && !itemPayRate.JC_Category.Equals(transactionItem.Category, StringComparison.OrdinalIgnoreCase))
                        || (itemPayRateSetting.Equipment && !itemPayRate.Equipment.Equals(transactionItem.Equipment, StringComparison.OrdinalIgnoreCase))
                        || (itemPayRateSetting.EQ_Type && !itemPayRate.EQ_Type.Equals(transactionItem.EQCostCode, StringComparison.OrdinalIgnoreCase))
                        || (itemPayRateSetting.Department && !itemPayRate.Department.Equals(transactionItem.Department, StringComparison.OrdinalIgnoreCase))
                        || (itemPayRateSetting.Certified_Class && !itemPayRate.Certified_Class.Equals(transactionItem.CertifiedClass, StringComparison.OrdinalIgnoreCase))
                        || (itemPayRateSetting.Certified && !itemPayRate.Certified.Equals(transactionItem.Certified))
                        || (itemPayRateSetting.WC_Code && !itemPayRate.WC_Code.Equals(transactionItem.WCCode, StringComparison.OrdinalIgnoreCase))
                        || (itemPayRateSetting.Union_ID && !itemPayRate.Union_ID.Equals(transactionItem.UnionID, StringComparison.OrdinalIgnoreCase))
                        || (itemPayRateSetting.Union_Local && !itemPayRate.Union_Local.Equals(transactionItem.UnionLocal, StringComparison.OrdinalIgnoreCase))
                        || (itemPayRateSetting.Union_Class && !itemPayRate.Union_Class.Equals(transactionItem.UnionClass, StringComparison.OrdinalIgnoreCase))
                        || (itemPayRateSetting.State && !itemPayRate.State.Equals(transactionItem.State, StringComparison.OrdinalIgnoreCase))
                        || (itemPayRateSetting.Shift && !itemPayRate.Shift.Equals(transactionItem.Shift, StringComparison.OrdinalIgnoreCase))
                        || (itemPayRateSetting.Day_Of_The_Week && !itemPayRate.Day_of_Week.Equals((short)transactionItem.Date.DayOfWeek)))
                    {
                        continue;
                    }

                    if (itemPayRateSetting.Misc_1 && !itemPayRate.Misc_1.Equals(transactionItem.Misc1, StringComparison.OrdinalIgnoreCase)
                        || (itemPayRateSetting.Misc_2 && !itemPayRate.Misc_2.Equals(transactionItem.Misc2, StringComparison.OrdinalIgnoreCase)))
                    {
                        continue;
                    }

                    // Because the maximum starts at 0, zero or negative rates can never win.
                    if (itemPayRate.Rate > maxRate)
                    {
                        maxRate = itemPayRate.Rate;
                    }
                }
            }

            return maxRate;
        }
    }
}
