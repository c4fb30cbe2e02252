/*
 * User account states numbered from 1; no member has the value 0.
 */
namespace MelsaLor.Framework.Constants
{
    public enum UserStatus
    {
        Active = 1,
        Deactive = 2,
        PasswordNotSet = 3,
        LoginAttemptFailed = 4,
        AnswerAttempFailed = 5
    }
}
