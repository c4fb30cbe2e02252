/*
 * Wraps a PJDCRDetailTab with related display values: change order number, contact names as
 * strings, job, a double job index and status.
 */
namespace VelreLor.AccountingCore.BusinessEntity
{
    using Entities;

    public class PJDCRDetailTabData
    {
        public PJDCRDetailTab DetailTab { get; set; }
        public string ChangeOrderNumber { get; set; }
        public string GivenByContact { get; set; }
        public string InitiatedByContact { get; set; }
        public string CrMiscContact { get; set; }
        public double Job_Index { get; set; }
        public string Job { get; set; }
        public string Status { get; set; }
    }
}
