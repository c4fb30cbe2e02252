/*
 * Pairs an ABContact record with its PJDocumentContact so both travel as one value.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJContact
    {
        #region Public Properties
        public ABContact ABContact { get; set; }
        public PJDocumentContact PJDocumentContact { get; set; }
        #endregion Public Properties
    }
}
