/*
 * Combines a field report with its PJFRHeaderJob and the PJContact who prepared it.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFRFieldReportFull
    {
        #region Public Properties
        public PJFRFieldReport FieldReport { get; set; }
        public PJFRHeaderJob Job { get; set; }
        public PJContact PreparedBy { get; set; }
        #endregion
    }
}
