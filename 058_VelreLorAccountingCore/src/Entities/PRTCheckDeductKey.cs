/*
 * Plain key of seven settable values: employee, period end date and check sequence as in
 * PRTCheckKey, plus a deduction identifier and three union identifiers.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
   public class PRTCheckDeductKey
    {
        public string Employee { get; set; }
        public DateTime? Period_End_Date { get; set; }
        public Int16 Check_Sequence { get; set; }
        public string Deduction_ID { get; set; }
        public string Union_ID { get; set; }
        public string Union_Local { get; set; }
        public string Union_Class { get; set; }
    }
}
