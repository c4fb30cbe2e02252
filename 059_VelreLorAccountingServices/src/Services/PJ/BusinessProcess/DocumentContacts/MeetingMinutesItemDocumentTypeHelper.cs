namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.PJ.DocumentContacts;
    using System.Globalization;

    /// <summary>
    /// Meeting minutes items are keyed by a text sequence, so the numeric index is converted to a
    /// string before every lookup.
    /// </summary>
    public class MeetingMinutesItemDocumentTypeHelper : DocumentTypeHelperBase
    {
        private readonly IPJDMeetingMinutesItemRepository _repository;

        /// <summary>
        /// Initializes a new instance of the MeetingMinutesItemDocumentTypeHelper class.
        /// </summary>
        /// <param name="repository"></param>
        public MeetingMinutesItemDocumentTypeHelper(IPJDMeetingMinutesItemRepository repository) : base(PJDocumentType.MeetingMinutesItem)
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
            // The key string uses the current culture, so the same index can format differently on
            // other machines, e.g. with a comma decimal separator, and then fail to match a stored
            // key.
            return _repository.Exists(new PJDMeetingMinutesItemKey { MeetingMinutesItmSeqnc = index.ToString(CultureInfo.CurrentCulture) });
        }

        /// <summary>
        /// Uses the same culture-dependent key conversion as the existence check, so both lookups
        /// agree on one machine.
        /// </summary>
        public override double GetParentIndex(double index)
        {
            return GetParentIndex(index, () => 
            {
                var item = _repository.Get(new PJDMeetingMinutesItemKey { MeetingMinutesItmSeqnc = index.ToString(CultureInfo.CurrentCulture) });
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
            return contactUsage == PJDocumentContactUsage.MeetingMinutesItemAssignee;
        }
    }
}
