namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Keys that pair a security policy's minimum and maximum settings (SecurityPolicyValidate).
    /// </summary>
    public static class Key
    {
        public const int MinNumberOfPasswordLenght = 1;
        public const int MinNumberOfSpecialCharacter = 2;
        public const int MinNumberOfUppercaseCharacter = 3;
        public const int MinNumberOfLowercaseCharacter = 4;
        public const int MinNumberOfNumericCharacter = 5;
        public const int MinNumberOfPasswordAge = 6;
        public const int NumberOfQuestionProfile = 7;
        public const int NumberOfQuestionResetPassword = 8;
    }
}
