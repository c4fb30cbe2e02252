// Stand-in for PelraRo.Licensing.Interfaces.DeauthorizeLicenseServerResult of the licensing client library.
namespace PelraRo.Licensing.Interfaces
{
    public enum DeauthorizeLicenseServerResult
    {
        Success,
        AlreadyDeauthorized,
        ActionNotAllowedForClientLicenseService,
        AuthenticationFailed,
        WrongRegistrationInfoForServer,
        UnknownLicenseServerId
    }
}
