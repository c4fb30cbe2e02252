/*
 * Wraps a single Credential as the argument for a login call.
 */
namespace MelsaLor.Framework.Models.UserManagement
{
    public class LoginArgs
    {
        private Credential _credential;

        public Credential Credential
        {
            get => _credential;
            set => _credential = value;
        }
    }
}
