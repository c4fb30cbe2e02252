namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Contact rules for change request headers: any number of CC contacts, and at most one To,
    /// From, Initiated By, Proceed Approval By and Misc contact.
    /// </summary>
    public class ChangeRequestDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJChangeRequestRepository _repository;

        public ChangeRequestDocumentTypeHelper(IPJChangeRequestRepository repository) : base(PJDocumentType.ChangeRequest)
        {
            _repository = repository;
        }

        public override bool DoesIndexExist(double index)
        {
            return _repository.Exists(new PJChangeRequestKey { Change_Request_Index = index });
        }

        /// <summary>
        /// A change request header is top level, so it has no parent.
        /// </summary>
        public override double GetParentIndex(double index)
        {
            return 0;
        }

        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            return contactUsage == PJDocumentContactUsage.dcmChangeRequestTo ||
                contactUsage == PJDocumentContactUsage.dcmChangeRequestFrom ||
                contactUsage == PJDocumentContactUsage.dcmChangeRequestCC ||
                contactUsage == PJDocumentContactUsage.dcmChangeRequestInitiateBy_JBUser ||
                contactUsage == PJDocumentContactUsage.dcmChangeRequestProceedApprovalBy_JBUser ||
                contactUsage == PJDocumentContactUsage.dcmChangeRequestMisc;
        }

        public override bool IsQuantityValidForUsageAndType(int count, PJDocumentContactUsage contactUsage)
        {
            if (!IsContactUsageValidForType(contactUsage)) return false;
            return count <= 1 || contactUsage == PJDocumentContactUsage.dcmChangeRequestCC;
        }
    }
}
