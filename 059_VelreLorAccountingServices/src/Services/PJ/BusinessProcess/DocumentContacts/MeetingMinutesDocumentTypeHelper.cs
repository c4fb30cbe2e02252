namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Meeting minutes accept only the assignee contact usage and are the parent of attendees and
    /// items.
    /// </summary>
    public class MeetingMinutesDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJDMeetingMinutesRepository _repository;

        /// <summary>
        /// Initializes a new instance of the MeetingMinutesDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public MeetingMinutesDocumentTypeHelper(IPJDMeetingMinutesRepository repository) : base(PJDocumentType.MeetingMinutes)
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
            return _repository.Exists(new PJDMeetingMinutesKey { MeetingMinutesIndex = index });
        }

        public override double GetParentIndex(double index)
        {
            return 0; // no parent
        }

        /// <summary>
        /// Determines whether [is contact usage valid for type] [the specified contact usage].
        /// </summary>
        /// <param name="contactUsage">The contact usage.</param>
        /// <returns></returns>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            return contactUsage == PJDocumentContactUsage.MeetingMinutesAssignee;
        }
    }
}
