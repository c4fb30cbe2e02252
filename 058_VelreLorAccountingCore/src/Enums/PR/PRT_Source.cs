/*
 * Thirteen source codes numbered by position from 1; for example, PR_SRC_VOID is 7 and
 * PR_SRC_CPT_IMPORTED is 13.
 */
namespace VelreLor.AccountingCore.Enums.PR
{
    public enum PRT_Source
    {
        PR_SRC_INTERFACE = 1,
        PR_SRC_ENTER_TIME,
        PR_SRC_ENTER_CHK,
        PR_SRC_PROCESS_CHK,
        PR_SRC_UPDATE_CHK,
        PR_SRC_ACCRUAL,
        PR_SRC_VOID,
        PR_SRC_IMPORTED,
        PR_SRC_CHANGE_POSTED_TIME,
        PR_SRC_CPT_ENTER_TIME,
        PR_SRC_CPT_ENTER_CHK,
        PR_SRC_CPT_PROCESS_CHK,
        PR_SRC_CPT_IMPORTED
    }
}
