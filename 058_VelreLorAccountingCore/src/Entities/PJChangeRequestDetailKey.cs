/*
 * Holds the single index that identifies one change request detail record.
 */
namespace VelreLor.AccountingCore.Entities {
    public class PJChangeRequestDetailKey {
        public double Change_Request_Detail_Index { get; set; }
    }

}
