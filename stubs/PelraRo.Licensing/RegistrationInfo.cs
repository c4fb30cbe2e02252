// Stand-in for PelraRo.Licensing.Interfaces.RegistrationInfo of the licensing client library.
namespace PelraRo.Licensing.Interfaces
{
    public class RegistrationInfo
    {
        public RegistrationInfo(string clientId, string registrationName)
        {
            ClientId = clientId;
            RegistrationName = registrationName;
        }

        public string ClientId { get; }

        public string RegistrationName { get; }
    }
}
