/*
 * Carries the access token string to be validated, stored exactly as given.
 */
namespace MelsaLor.Framework.Models.UserManagement
{
    public class ValidateTokenArgs
    {
        private string _accessToken;

        public string AccessToken
        {
            get => _accessToken;
            set => _accessToken = value;
        }

    }
}
