using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.AB.Interfaces;

namespace VelreLor.AccountingServices.AB
{
    /// <summary>
    /// Reads address book contacts through the contact repository.
    /// </summary>
    public class ABContactService : IABContactService
    {
        private readonly IABContactRepository _abContactRepository;

        public ABContactService(IABContactRepository abContactRepository)
        {
            _abContactRepository = abContactRepository;
        }

        public ABContact Get(string contactId)
        {
            return string.IsNullOrEmpty(contactId) ? null : _abContactRepository.Get(contactId);
        }
    }
}
