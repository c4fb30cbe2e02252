/*
 * Pairs a field report with a contact key, held as PreparedBy, so both travel together.
 */
namespace VelreLor.AccountingCore.Entities {
	public class PJFRFieldReportSave {
		public PJFRFieldReport FieldReport { get; set; }

		public ABContactKey PreparedBy { get; set; }
	}

}
