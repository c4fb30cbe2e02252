namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Contact rules for commitment change order headers: an author and a trend document approver,
    /// each limited to one.
    /// </summary>
    public class CommitmentChangeOrderDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJCommitmentCoRepository _repository;

        /// <summary>
        /// Initializes a new instance of the CommitmentChangeOrderDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public CommitmentChangeOrderDocumentTypeHelper(IPJCommitmentCoRepository repository) : base(PJDocumentType.CommitmentChangeOrder)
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
            return _repository.Exists(new PJCommitmentCoKey { CommitmentCOIndex = index });
        }

        /// <summary>
        /// A change order header is top level, so zero is returned as "no parent" without touching
        /// the repository.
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
            return
                contactUsage == PJDocumentContactUsage.Author ||
                contactUsage == PJDocumentContactUsage.CommitmentChangeOrderTrendDocApprover;
        }

        /// <summary>
        /// Determines whether contact usage is valid for type and the required quantity for the contact usage and doc type count 
        /// </summary>
        /// <param name="count">The quantity based on the check</param>
        /// <param name="contactUsage">The contact usage.</param>
        /// <returns></returns>
        public override bool IsQuantityValidForUsageAndType(int count, PJDocumentContactUsage contactUsage)
        {
            if (!IsContactUsageValidForType(contactUsage)) return false;
            // Both accepted usages are single-valued, so any count above one fails; for example
            // count 2 with Author gives false.
            return count <= 1 || 
                contactUsage != PJDocumentContactUsage.Author &&
                contactUsage != PJDocumentContactUsage.CommitmentChangeOrderTrendDocApprover;
        }
    }
}
