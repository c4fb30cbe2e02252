/*
 * Nests a pay-frequency enum numbered 1 to 6, so the default value 0 matches no named member.
 */
namespace VelreLor.AccountingCore.Constants {
    public class PRTimeEntry {
        public enum PRSPayFrequency {
            PRS_WEEK = 1,
            PRS_BIWEEK = 2,
            PRS_SEMIMONTH = 3,
            PRS_MONTH = 4,
            PRS_BIANNUAL = 5,
            PRS_ANNUAL = 6
        }
    }
}
