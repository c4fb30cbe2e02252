namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Contact rules for commitment change order detail documents: only the trend document approver
    /// role may be attached, and at most one of it.
    /// </summary>
    public class CommitmentChangeOrderDetailDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJCommitmentCoDetailRepository _repository;

        /// <summary>
        /// Initializes a new instance of the CommitmentChangeOrderDetailDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public CommitmentChangeOrderDetailDocumentTypeHelper(IPJCommitmentCoDetailRepository repository) : base(PJDocumentType.CommitmentChangeOrderDetail)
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
            return _repository.Exists(new PJCommitmentCoDetailKey { CommitmentCODetailIndx = index });
        }

        /// <summary>
        /// Looks up the detail row and reports the commitment change order it belongs to; how a
        /// missing row (null parent) is turned into a number is left to the base class overload.
        /// </summary>
        public override double GetParentIndex(double index)
        {
            return GetParentIndex(index, () =>
            {
                var item = _repository.Get(new PJCommitmentCoDetailKey { CommitmentCODetailIndx = index });
                // Null when no row matches the index, so a missing detail yields no parent value
                // rather than an exception here.
                return item?.CommitmentCOIndex;
            });
        }

        /// <summary>
        /// Determines whether [is contact usage valid for type] [the specified contact usage].
        /// </summary>
        /// <param name="contactUsage">The contact usage.</param>
        /// <returns></returns>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            return contactUsage == PJDocumentContactUsage.CommitmentChangeOrderDetailTrendDocApprover;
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
            // Any count up to one passes; more than one fails because the only accepted usage is
            // the approver, so the second operand only matters if more usages are allowed above.
            return count <= 1 || contactUsage != PJDocumentContactUsage.CommitmentChangeOrderDetailTrendDocApprover;
        }
    }
}
