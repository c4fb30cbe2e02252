/*
 * Reads the per-category observation counts for one field report from the
 * GetFieldReportObservationCounts procedure into a DTO. The command runs inside the caller's
 * transaction. The DTO is created up front, so when no row comes back the caller gets an instance
 * with every count at zero rather than null.
 */
using Sage.SQL;
using Sage.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;

namespace Sage.BISQL
{
    public class PJFFieldReportsObservationCountsDTO
    {
        public int Equipment_Count { get; set; }
        public int Event_Count { get; set; }
        public int Extra_Count { get; set; }
        public int Field_Report_Index { get; set; }
        public int FR_Weather_Site_Conditions_Count { get; set; }
        public int Journal_Entry_Count { get; set; }
        public int Labor_Count { get; set; }
        public int Material_Count { get; set; }
        public int Payroll_Time_Count { get; set; }
        public int Subcontractor_Count { get; set; }
        public int Visitor_Count { get; set; }
        public int Work_Activities_Count { get; set; }
    }

    public class PJFFieldReportsObservationCounts
    {
        public static PJFFieldReportsObservationCountsDTO GetObservationCountsByFieldReportIndex(Transaction transaction, int frid)
        {
            PJFFieldReportsObservationCountsDTO result = new PJFFieldReportsObservationCountsDTO();

            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("frid", frid);

                using (Reader reader = command.ExecuteStoredProcedure($"[dbo].[GetFieldReportObservationCounts]"))
                {                
                    // HasRows guards a single Read, so only the first row is mapped and any
                    // further rows are ignored.
                    if (reader.HasRows)
                    {
                        if (reader.Read())
                        {
                            // Columns are read by ordinal in the order below, which differs from
                            // the DTO's declaration order. Field_Report_Index is column 0,
                            // Visitor_Count is column 9 and FR_Weather_Site_Conditions_Count is
                            // column 10, before Work_Activities_Count at 11.
                            int ix = 0;
                            result.Field_Report_Index = reader.GetInt32(ix++);
                            result.Equipment_Count = reader.GetInt32(ix++);
                            result.Event_Count = reader.GetInt32(ix++);
                            result.Extra_Count = reader.GetInt32(ix++);
                            result.Journal_Entry_Count = reader.GetInt32(ix++);
                            result.Labor_Count = reader.GetInt32(ix++);
                            result.Material_Count = reader.GetInt32(ix++);
                            result.Payroll_Time_Count = reader.GetInt32(ix++);
                            result.Subcontractor_Count = reader.GetInt32(ix++);
                            result.Visitor_Count = reader.GetInt32(ix++);
                            result.FR_Weather_Site_Conditions_Count = reader.GetInt32(ix++);
                            result.Work_Activities_Count = reader.GetInt32(ix++);
                        }
                    }
                }
            }

            return result;
        }
    }
}
