namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Contact rules for correspondence: author, supporting documents and original correspondence.
    /// </summary>
    public class CorrespondenceDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJCorrespondenceRepository _repository;

        /// <summary>
        /// Initializes a new instance of the CorrespondenceDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public CorrespondenceDocumentTypeHelper(IPJCorrespondenceRepository repository) : base(PJDocumentType.Correspondence)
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
            return _repository.Exists(new PJCorrespondenceKey { Correspondence_Index = index });
        }

        /// <summary>
        /// Correspondence is top level; zero means it has no parent and no lookup is made.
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
            // Only SupportingDoc may exceed one, so two Author or two OriginalCorrespondence
            // contacts fail while five SupportingDoc contacts pass.
            return count <= 1 || contactUsage == PJDocumentContactUsage.SupportingDoc;      // Must only have one 'Author' but can have many 'Supporting Docs' and 'Original Correspondence' can only be one
        }
    }
}
