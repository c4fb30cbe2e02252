/*
 * Carries the two strings that together identify one pay rate row.
 */
using Newtonsoft.Json;

namespace VelreLor.AccountingCore.Entities
{
    public class PRSPayRateKey
    {
        public string Pay_Rate_Key { get; set; }
        public string Pay_Table_Key { get; set; }
    }
}
