/*
 * Pairs a pay ID with its description for listing pay choices.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PRPayIDListItem
    {
        #region Public Properties
        public string Pay_ID { get; set; }
        public string Description { get; set; }
        #endregion Public Properties
    }
}
