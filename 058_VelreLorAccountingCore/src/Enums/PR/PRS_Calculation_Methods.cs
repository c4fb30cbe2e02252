/*
 * Sixteen calculation methods numbered by position, from PRS_FLAT_AMT 1 to PRS_HRS_PAID 16;
 * reordering members changes every later value.
 */
namespace VelreLor.AccountingCore.Enums.PR
{
    public enum PRS_Calculation_Methods
    {
        PRS_FLAT_AMT = 1,
        PRS_REG_HRS,
        PRS_OT_HRS,
        PRS_TOT_HRS,
        PRS_REG_PAY,
        PRS_OT_PAY,
        PRS_TOT_PAY,
        PRS_STR_PAY,
        PRS_NET_PAY,
        PRS_GROSS_PAY,
        PRS_DAYS,
        PRS_WEEKS,
        PRS_UNITS,
        PRS_FORMULA,
        PRS_SETUP,
        PRS_HRS_PAID
    }
}
