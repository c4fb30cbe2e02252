namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Extras belong to a field report and accept only the extra field report contact usage.
    /// </summary>
    public class ExtraDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJFRExtraRepository _repository;

        /// <summary>
        /// Initializes a new instance of the ExtraDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public ExtraDocumentTypeHelper(IPJFRExtraRepository repository) : base(PJDocumentType.Extra)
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
            return _repository.Exists(new PJFRExtraKey { Extra_Index = index });
        }

        /// <summary>
        /// The parent is the field report stored on the extra row; null when no row matches.
        /// </summary>
        public override double GetParentIndex(double index)
        {
            return GetParentIndex(index, () =>
            {
                var item = _repository.Get(new PJFRExtraKey { Extra_Index = index });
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
            return contactUsage == PJDocumentContactUsage.ExtraFieldReport;
        }
    }
}
