namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Contact rules for submittals: author, original and final documents, final correspondence and
    /// responses; no quantity override is given here, so counts follow the base class rule.
    /// </summary>
    public class SubmittalsDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJDSubmittalRepository _repository;

        /// <summary>
        /// Initializes a new instance of the SubmittalsDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public SubmittalsDocumentTypeHelper(IPJDSubmittalRepository repository) : base(PJDocumentType.Submittal)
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
            return _repository.Exists(new PJDSubmittalKey { SubmittalIndex = index });
        }

        /// <summary>
        /// Submittals are top level; zero stands for no parent.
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
                case PJDocumentContactUsage.OriginalDoc:
                case PJDocumentContactUsage.FinalCorrespondence:
                case PJDocumentContactUsage.Response:
                case PJDocumentContactUsage.FinalDoc:
                    return true;
            }
            return false;
        }
    }
}
