namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Material entries accept the three transfer usages: from site, to site and to project.
    /// </summary>
    public class MaterialDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJFRMaterialRepository _repository;

        /// <summary>
        /// Initializes a new instance of the MaterialDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public MaterialDocumentTypeHelper(IPJFRMaterialRepository repository) : base(PJDocumentType.Material)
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
            return _repository.Exists(new PJFRMaterialKey { Material_Index = index });
        }

        /// <summary>
        /// The parent is the field report on the material row; null when the row is absent.
        /// </summary>
        public override double GetParentIndex(double index)
        {
            return GetParentIndex(index, () =>
            {
                var item = _repository.Get(new PJFRMaterialKey { Material_Index = index });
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
            return contactUsage == PJDocumentContactUsage.MaterialTransferredFromSite || contactUsage == PJDocumentContactUsage.MaterialTransferredToSite  ||
            contactUsage == PJDocumentContactUsage.MaterialTransferredToProject;
        }
    }
}
