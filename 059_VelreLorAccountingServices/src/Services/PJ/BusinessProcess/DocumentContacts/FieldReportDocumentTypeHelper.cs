namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Field reports accept only a final approver contact usage.
    /// </summary>
    public class FieldReportDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJFRFieldReportRepository _repository;

        /// <summary>
        /// Initializes a new instance of the FieldReportDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public FieldReportDocumentTypeHelper(IPJFRFieldReportRepository repository) : base(PJDocumentType.FieldReport)
        {
            _repository = repository;
        }

        /// <summary>
        /// Determines whether the specified index header exists.
        /// </summary>
        /// <param name="index">The index header.</param>
        /// <returns></returns>
        public override bool DoesIndexExist(double index)
        {
            return _repository.Exists(new PJFRFieldReportKey { Field_Report_Index = index });
        }

        /// <summary>
        /// A field report is itself the parent of equipment, event, extra, labor, material and
        /// subcontractor items, so it has none; zero is returned.
        /// </summary>
        public override double GetParentIndex(double index)
        {
            return 0;
        }

        /// <summary>
        /// Determines whether [is contact usage valid for type] [the specified contact usage].
        /// </summary>
        /// <param name="contactUsage">The contact usage.</param>
        /// <returns></returns>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            return contactUsage == PJDocumentContactUsage.FieldReportFinalApprover;
        }
    }
}
