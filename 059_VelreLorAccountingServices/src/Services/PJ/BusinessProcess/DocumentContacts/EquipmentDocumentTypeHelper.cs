namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Equipment entries belong to a field report and accept only the equipment field report
    /// contact usage.
    /// </summary>
    public class EquipmentDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJFREquipmentRepository _repository;

        /// <summary>
        /// Initializes a new instance of the EquipmentDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public EquipmentDocumentTypeHelper(IPJFREquipmentRepository repository) : base(PJDocumentType.Equipment)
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
            return _repository.Exists(new PJFREquipmentKey { Equipment_Index = index });
        }

        /// <summary>
        /// The parent of an equipment entry is the field report named on its row; a missing row
        /// gives null to the base overload.
        /// </summary>
        public override double GetParentIndex(double index)
        {
            return GetParentIndex(index, () =>
            {
                var item = _repository.Get(new PJFREquipmentKey { Equipment_Index = index });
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
            return contactUsage == PJDocumentContactUsage.EquipmentFieldReport;
        }
    }
}
