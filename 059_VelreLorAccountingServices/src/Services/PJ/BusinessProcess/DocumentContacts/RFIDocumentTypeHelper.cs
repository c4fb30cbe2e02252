namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Contact rules for requests for information: author, supporting documents, original and final
    /// correspondence, received and responses.
    /// </summary>
    public class RFIDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJRFIRepository _repository;

        /// <summary>
        /// Initializes a new instance of the RFIDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public RFIDocumentTypeHelper(IPJRFIRepository repository) : base(PJDocumentType.Rfi)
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
            return _repository.Exists(new PJRFIKey { RFI_Index = index });
        }

        /// <summary>
        /// A request for information is top level; zero means no parent.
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
            switch (contactUsage)
            {
                case PJDocumentContactUsage.Author:
                case PJDocumentContactUsage.SupportingDoc:
                case PJDocumentContactUsage.OriginalCorrespondence:
                case PJDocumentContactUsage.FinalCorrespondence:
                case PJDocumentContactUsage.Received:
                case PJDocumentContactUsage.Response:
                    return true;
            }
            return false;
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
            // SupportingDoc and Response may repeat; every other accepted usage is limited to one,
            // so two Received contacts fail.
            return count <= 1 || contactUsage == PJDocumentContactUsage.SupportingDoc || contactUsage == PJDocumentContactUsage.Response;
        }
    }
}
