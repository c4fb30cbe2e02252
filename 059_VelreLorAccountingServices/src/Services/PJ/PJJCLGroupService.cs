/*
 * Keeps a job's contact list as the members of an address book group whose contact ID is the job's
 * Master_Job_Contact_List. Each public method finds that group through GroupOf, which treats a
 * missing job record or an empty list ID as no group. Adding skips contacts already in the group,
 * listing returns the group's members, and deleting removes one member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// A job's contact list is an address book group: the job's Master_Job_Contact_List is the group's contact ID,
    /// and the contacts on the list are the group's members.
    /// </summary>
    public class PJJCLGroupService : IPJJCLGroupService
    {
        private readonly IPJJobJCLIdRepository _jobJCLIdRepository;
        private readonly IABGroupMemberRepository _groupMemberRepository;
        private readonly IABContactRepository _contactRepository;

        public PJJCLGroupService(IPJJobJCLIdRepository jobJCLIdRepository, IABGroupMemberRepository groupMemberRepository, IABContactRepository contactRepository)
        {
            _jobJCLIdRepository = jobJCLIdRepository ?? throw new ArgumentNullException(nameof(jobJCLIdRepository));
            _groupMemberRepository = groupMemberRepository ?? throw new ArgumentNullException(nameof(groupMemberRepository));
            _contactRepository = contactRepository ?? throw new ArgumentNullException(nameof(contactRepository));
        }

        /// <summary>
        /// Adds the contacts that are not on the job's list yet; false when the job has no contact list.
        /// </summary>
        public bool AddContactsToJob(PJJobJCLAddDTO pjJobJCLAddDTO)
        {
            if (pjJobJCLAddDTO == null) throw new ArgumentNullException(nameof(pjJobJCLAddDTO));
            // A job number, when given, takes precedence over the job index.
            var group = GroupOf(string.IsNullOrEmpty(pjJobJCLAddDTO.JobNumber)
                ? _jobJCLIdRepository.Get(new PJJobJCLIdKey { Job_Index = pjJobJCLAddDTO.JobIndex })
                : _jobJCLIdRepository.GetByJobNumber(pjJobJCLAddDTO.JobNumber));
            if (group == null) return false;

            // Contact IDs are compared ignoring case, and HashSet.Add both tests and records each
            // ID, so duplicates inside the request are skipped too. With "C1" already in the
            // group, a request of "c1", "C2" and "c2" adds only "C2".
            var members = new HashSet<string>(Members(group).Select(m => m.Contact_ID), StringComparer.OrdinalIgnoreCase);
            foreach (var contactId in (pjJobJCLAddDTO.ABContacts ?? new List<string>()).Where(c => !string.IsNullOrEmpty(c) && members.Add(c)))
            {
                var member = new ABGroupMember();
                // Defaults go first, so the group, contact and name set after them are kept.
                _groupMemberRepository.InitializeDefaults(member);
                member.Group_Contact_ID = group;
                member.Contact_ID = contactId;
                // A contact missing from the address book is still added, with a null name.
                member.Contact_Name = _contactRepository.Get(new ABContactKey { Contact_ID = contactId })?.Contact_name;
                _groupMemberRepository.Add(member);
            }
            // Returns true even when every contact was already on the list.
            return true;
        }

        public IEnumerable<ABGroupMember> GetContactsForJob(double? pjJobIndex)
        {
            // A null job index yields an empty list rather than an error.
            if (!pjJobIndex.HasValue) return Enumerable.Empty<ABGroupMember>();
            var group = GroupOf(_jobJCLIdRepository.Get(new PJJobJCLIdKey { Job_Index = pjJobIndex.Value }));
            return group == null ? Enumerable.Empty<ABGroupMember>() : Members(group);
        }

        public void DeleteContactFromJob(long pjJob, string contactId)
        {
            var group = GroupOf(_jobJCLIdRepository.Get(new PJJobJCLIdKey { Job_Index = pjJob }));
            // A job without a list, or an empty contact ID, returns quietly and nothing is
            // removed.
            if (group == null || string.IsNullOrEmpty(contactId)) return;
            _groupMemberRepository.Remove(new ABGroupMemberKey { Group_Contact_ID = group, Contact_ID = contactId });
        }

        private static string GroupOf(PJJobJCLId jobJCLId)
        {
            return string.IsNullOrEmpty(jobJCLId?.Master_Job_Contact_List) ? null : jobJCLId.Master_Job_Contact_List;
        }

        private IEnumerable<ABGroupMember> Members(string group)
        {
            // A null from the repository becomes an empty sequence so callers can enumerate it.
            return _groupMemberRepository.GetList(new ABGroupMemberKey { Group_Contact_ID = group }) ?? Enumerable.Empty<ABGroupMember>();
        }
    }
}
