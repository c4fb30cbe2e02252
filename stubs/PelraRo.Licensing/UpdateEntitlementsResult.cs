// Stand-in for PelraRo.Licensing.Interfaces.UpdateEntitlementsResult of the licensing client library.
namespace PelraRo.Licensing.Interfaces
{
    public enum UpdateEntitlementsResult
    {
        Success,
        ConnectionFailed,
        AuthenticationFailed,
        QuoteExhausted,
        AuthorizationFailed,
        ServerRegistrationFailed,
        ActionNotAllowedForClientLicenseService
    }
}
