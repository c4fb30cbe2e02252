namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Subcontractor entries belong to a field report and accept only the subcontractor field
    /// report contact usage.
    /// </summary>
    public class SubcontractorDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJFRSubcontractorRepository _repository;

        /// <summary>
        /// Initializes a new instance of the SubcontractorDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public SubcontractorDocumentTypeHelper(IPJFRSubcontractorRepository repository) : base(PJDocumentType.Subcontractor)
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
            return _repository.Exists(new PJFRSubcontractorKey { Subcontractor_Index = index });
        }

        /// <summary>
        /// The parent is the field report on the subcontractor row; null when no row matches.
        /// </summary>
        public override double GetParentIndex(double index)
        {
            return GetParentIndex(index, () =>
            {
                var item = _repository.Get(new PJFRSubcontractorKey { Subcontractor_Index = index });
                return item?.Field_Report_Index;
            });
        }

        /// <summary>
        /// Determines whether [is contact usage valid for type] [the specified contact usage].
        /// </summary>
        /// <param name="contactUsage">The contact usage.</param>
        /// <returns></returns>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            return contactUsage == PJDocumentContactUsage.SubcontractorFieldReport;
        }
    }
}
