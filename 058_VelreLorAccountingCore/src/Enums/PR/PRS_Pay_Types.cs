namespace VelreLor.AccountingCore.Enums.PR
{
    public enum PRS_Pay_Types
    {
        /// <summary>
        /// Values are explicit, 1 to 6.
        /// </summary>
        PR_REG_PAY = 1, //Regular Pay
        PR_OT_PAY = 2, //Overtime Pay
        PR_OTH_PAY = 3, //Other Pay
        PR_REIMB_PAY = 4, //Reimbursements
        PR_ACCR_PAY = 5, //Accrued Pay
        PR_CASH_FRG_PAY = 6, //Cash-in-lieu of fringes
    }
}
