/*
 * Bundles a field report with a contact and a job dropdown entry.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFRFieldReportListNew
    {
        #region Public Properties
        public PJFRFieldReport PJFRFieldReport { get; set; }

        /// <summary>
        /// Holds a full PJContact, not just a name string.
        /// </summary>
        public PJContact PJDocumentContactName { get; set; }

        public PJJobDropdown PJJobDropdown { get; set; }
        #endregion
    }
}
