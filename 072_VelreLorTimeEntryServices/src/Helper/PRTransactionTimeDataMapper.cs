/*
 * Copies a payroll transaction into a new PRTTime row field by field, renaming properties to the
 * time-row names as it goes: Category becomes JC_Category, CostCode becomes JC_Cost_Code, Run
 * becomes Run_Number and WorkOrder becomes SM_Work_Order.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Properties;
using System;

namespace VelreLor.TimeEntryServices.Helper
{
    public class PRTransactionTimeDataMapper : IPRTransactionTimeDataMapper
    {
        public PRTTime MapToTime(PRTransaction transaction)
        {
            // A null transaction throws ArgumentNullException instead of returning null, unlike
            // MapToCheck in PRTransactionExtensions.
            if (transaction == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // Amount, Rate and Units are nullable on the transaction but become 0.0 here when
            // missing, so a missing rate and a rate of zero look the same in the PRTTime row. All
            // other values, Start and End included, are copied as they are.
            var time = new PRTTime
            {
                Amount = transaction.Amount ?? default(double),
                App_of_Origin_Batch = transaction.ApplicationOfOriginBatch,
                Appl_of_Origin = transaction.ApplicationOfOrigin,
                Batch = transaction.Batch,
                Cash_Fringes = transaction.CashFringes,
                Certified = transaction.Certified,
                Certified_Class = transaction.CertifiedClass,
                Check_Sequence = transaction.CheckSequence,
                Date = transaction.Date,
                Department = transaction.Department,
                Description = transaction.Description,
                Employee = transaction.Employee,
                EQ_Cost_Code = transaction.EQCostCode,
                Employer_Taxes = transaction.EmployerTaxes,
                End = transaction.End,
                Equipment = transaction.Equipment,
                Expense_Account = transaction.ExpenseAccount,
                Extra = transaction.Extra,
                Fringes = transaction.Fringes,
                Job = transaction.Job,
                JC_Category = transaction.Category,
                JC_Cost_Code = transaction.CostCode,
                Local = transaction.Local,
                Misc_1 = transaction.Misc1,
                Misc_2 = transaction.Misc2,
                Pay_ID = transaction.PayID,
                Pay_Type = transaction.PayType,
                Period_End_Date = transaction.PeriodEndDate,
                Rate = transaction.Rate ?? default(double),
                Run_Number = transaction.Run,
                State = transaction.State,
                SM_Time_Tran_ID = transaction.SMTimeTranID,
                SM_Work_Order = transaction.WorkOrder,
                Sequence = transaction.Sequence,
                Shift = transaction.Shift,
                Source = transaction.Source,
                Start = transaction.Start,
                Units = transaction.Units ?? default(double),
                Union_Class = transaction.UnionClass,
                Union_ID = transaction.UnionID,
                Union_Local = transaction.UnionLocal,
                WC_Code = transaction.WCCode,
                WC_State = transaction.WCState
            };

            return time;
        }
    }
}
