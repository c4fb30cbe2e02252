namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Labor entries belong to a field report and accept only the labor field report contact usage.
    /// </summary>
    public class LaborDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJFRLaborRepository _repository;

        /// <summary>
        /// Initializes a new instance of the LaborDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public LaborDocumentTypeHelper(IPJFRLaborRepository repository) : base(PJDocumentType.Labor)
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
            return _repository.Exists(new PJFRLaborKey { Labor_Index = index });
        }

        /// <summary>
        /// Reads the labor row to find its field report; null when the index is not found.
        /// </summary>
        public override double GetParentIndex(double index)
        {
           return GetParentIndex(index, () =>
            {
                var item = _repository.Get(new PJFRLaborKey { Labor_Index = index });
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
            return contactUsage == PJDocumentContactUsage.LaborFieldReport;
        }
    }
}
