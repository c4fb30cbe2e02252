/*
 * Reads the payroll time observation counts for one field report through the
 * GetPayrollTimeObservationCountForFieldReport procedure in the caller's transaction. It returns a
 * DTO whose counts stay zero when no row is returned.
 */
using Sage.SQL;
using Sage.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;

namespace Sage.BISQL
{
    public class PJFPayrollTimeObservationCount
    {
        public static PJFPayrollTimeObservationCountDTO GetPayrollTimeObservationCountByFieldReportIndex(Transaction transaction, int frid)
        {
            PJFPayrollTimeObservationCountDTO result = new PJFPayrollTimeObservationCountDTO();

            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("frid", frid);

                using (Reader reader = command.ExecuteStoredProcedure($"[dbo].[GetPayrollTimeObservationCountForFieldReport]"))
                {
                    if (reader.HasRows)
                    {
                        // Only the first row is mapped, by ordinal. Column 0 is the field report
                        // index, 1 the payroll time count and 2 the count sent to payroll.
                        if (reader.Read())
                        {
                            int ix = 0;
                            result.Field_Report_Index = reader.GetInt32(ix++);                      
                            result.Payroll_Time_Count = reader.GetInt32(ix++);
                            result.Payroll_Time_Count_Sent_To_Payroll = reader.GetInt32(ix++);
                        }
                    }
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Holds the three integers read above. Each defaults to zero when the procedure returns no
    /// row.
    /// </summary>
    public class PJFPayrollTimeObservationCountDTO
    {
        public int Field_Report_Index { get; set; }
        public int Payroll_Time_Count { get; set; }
        public int Payroll_Time_Count_Sent_To_Payroll { get; set; }
    }
}
