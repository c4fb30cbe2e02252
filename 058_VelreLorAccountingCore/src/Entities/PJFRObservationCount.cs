/*
 * Pairs an observation name with an integer count of its entries.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFRObservationCount
    {
        #region Public Properties
        public int Count { get; set; }

        public string ObservationName { get; set; }
        #endregion
    }
}
