/*
 * Holds the TSCustomList option sets for a subcontractor's classification and trade.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFRSubcontractorCustomLists
    {
        #region Public Properties
        public TSCustomList Classification { get; set; }
        public TSCustomList Trade { get; set; }
        #endregion Public Properties
    }
}
