namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Meeting attendees are keyed by attendee sequence and accept only the attendee contact usage.
    /// </summary>
    public class MeetingMinutesAttendeeDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJDMeetingMinutesAttendeeRepository _repository;

        /// <summary>
        /// Initializes a new instance of the MeetingMinutesAttendeeDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public MeetingMinutesAttendeeDocumentTypeHelper(IPJDMeetingMinutesAttendeeRepository repository) : base(PJDocumentType.MeetingMinutesAttendee)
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
            return _repository.Exists(new PJDMeetingMinutesAttendeeKey { AttendeeSequence = index });
        }

        /// <summary>
        /// The attendee row names its meeting minutes, which becomes the parent; null when no
        /// attendee has this sequence.
        /// </summary>
        public override double GetParentIndex(double index)
        {
            return GetParentIndex(index, () => 
            {
                var item = _repository.Get(new PJDMeetingMinutesAttendeeKey { AttendeeSequence = index });
                return item?.MeetingMinutesIndex;
            });
        }

        /// <summary>
        /// Determines whether [is contact usage valid for type] [the specified contact usage].
        /// </summary>
        /// <param name="contactUsage">The contact usage.</param>
        /// <returns></returns>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            return contactUsage == PJDocumentContactUsage.MeetingMinutesAttendee;
        }
    }
}
