/*
 * Composite key that pairs an employee with a deduction ID, both held as strings.
 */
using System.Linq.Expressions;

using Newtonsoft.Json;

namespace VelreLor.AccountingCore.Entities
{
    public class PRMEmployeeDeductKey
    {
        public string Employee { get; set; }

        public string Deduction_ID { get; set; }
    }
}
