namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Events belong to a field report and accept the field report and site visitor contact usages.
    /// </summary>
    public class EventDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJFREventRepository _repository;

        /// <summary>
        /// Initializes a new instance of the EventDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public EventDocumentTypeHelper(IPJFREventRepository repository) : base(PJDocumentType.Event)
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
            return _repository.Exists(new PJFREventKey { Event_Index = index });
        }

        /// <summary>
        /// Resolves the owning field report from the event row; null when the event index has no
        /// row.
        /// </summary>
        public override double GetParentIndex(double index)
        {
            return GetParentIndex(index, () =>
            {
                var item = _repository.Get(new PJFREventKey { Event_Index = index });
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
            return contactUsage == PJDocumentContactUsage.EventFieldReport || contactUsage == PJDocumentContactUsage.EventSiteVisitor;
        }
    }
}
