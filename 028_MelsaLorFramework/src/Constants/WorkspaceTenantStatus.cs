/*
 * Workspace tenant states, from needing validation to a validation error.
 */
namespace MelsaLor.Framework.Constants
{
    public enum WorkspaceTenantStatus
    {
        NeedValidated = 0,
        ReadyToCopy = 1,
        AuthenticationMissing = 2,
        ValidationError = 3
    }
}
