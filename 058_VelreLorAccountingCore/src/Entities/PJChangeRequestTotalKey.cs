/*
 * PJChangeRequestTotal.PrimaryKey builds a new instance of this from Change_Request_Index on every
 * read.
 */
namespace VelreLor.AccountingCore.Entities {
    public class PJChangeRequestTotalKey {
        public double Change_Request_Index { get; set; }
    }

}
