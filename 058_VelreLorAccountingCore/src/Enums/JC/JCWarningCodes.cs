/*
 * Warning codes numbered 1 to 10 by position, so inserting a member shifts every later value; for
 * example, CONTRACT_LINK_MISMATCH is 10.
 */
namespace VelreLor.AccountingCore.Enums.JC
{
    public enum JCWarningCodes
    {
        NO_VALUE_NEEDED = 1,
        BLANK_ROW,
        COSTCODE_CHANGE_FOR_LEVEL,
        COSTCODE_CREATED,
        CATEGORY_CREATED,
        WARNING_CLOSED_JOB,
        WARNING_EXTRA_COMPLETED,
        WARNING_COST_CODE_COMPLETED,
        WARNING_CATEGORY_COMPLETED,
        CONTRACT_LINK_MISMATCH
    }
}
