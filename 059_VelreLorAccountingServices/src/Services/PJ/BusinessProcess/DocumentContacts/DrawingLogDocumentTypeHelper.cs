namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Drawing log documents accept no contact usage at all, so every usage is rejected.
    /// </summary>
    public class DrawingLogDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {
        private readonly IPJDrawingRepository _repository;

        /// <summary>
        /// Initializes a new instance of the DrawingLogDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public DrawingLogDocumentTypeHelper(IPJDrawingRepository repository) : base(PJDocumentType.DrawingLog)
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
            return _repository.Exists(new PJDrawingKey { Drawing_Index = index });
        }

        /// <summary>
        /// Drawing logs are top level; zero stands for no parent.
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
            return false; // Currently Drawing Docs do not have any document contacts
        }
    }
}
