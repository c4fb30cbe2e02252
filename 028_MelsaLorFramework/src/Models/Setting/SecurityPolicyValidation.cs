/*
 * Carries a tenant's password and logon policy numbers for validation. Six composition limits,
 * from password length through numeric-character count, are tagged with both PasswordValidate and
 * ValidateByRange, and each ValidateByRange names its own ErrorMessage. The remaining values
 * (password age, notice period, history size, link validity, question counts, failed-attempt
 * limits and lockout period) carry no validation attributes in this class. Every count is a
 * nullable int over a private field except NumberOfUnKnownSpecialCharacter, which is a plain int.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Resource;
using System.ComponentModel.DataAnnotations;

namespace MelsaLor.Framework.Models.Setting
{
    public class SecurityPolicyValidation
    {
        private int? _numberOfPasswordLenght;
        private int? _numberOfSpecialCharacter;
        private int? _numberOfUppercaseCharacter;
        private int? _numberOfLowercaseCharacter;
        private int? _numberOfNumericCharacter;
        private int? _numberOfRepeatSequential;
        private int? _numberOfPasswordAge;
        private int? _notifyUseDuring;
        private int? _numberOfPasswordToKeep;
        private int? _passwordLinkValidity;
        private int? _numberOfQuestionProfile;
        private int? _numberOfQuestionResetPassword;
        private int? _numberOfFailedLogonAllowed;
        private int? _numberOfFailedAnswerAllowed;
        private int? _lockoutPeriod;
        private int _numberOfUnKnownSpecialCharacter;
        /// <summary>
        /// The getter returns exactly what was set with no default applied, so null stays distinct
        /// from 0 for whatever the two attributes check.
        /// </summary>
        [PasswordValidate]
        [ValidateByRange(ErrorMessage = "NumberOfLenghtPasswordInvalid")]
        public int? NumberOfPasswordLenght
        {
            get { return _numberOfPasswordLenght; }
            set { _numberOfPasswordLenght = value; }
        }

        [ValidateByRange(ErrorMessage = "NumberOfSpecialCharacterInvalid")]
        [PasswordValidate]
        public int? NumberOfSpecialCharacter
        {
            get { return _numberOfSpecialCharacter; }
            set { _numberOfSpecialCharacter = value; }
        }
        [ValidateByRange(ErrorMessage = "NumberOfUpperCharacterCaseInvalid")]
        [PasswordValidate]
        public int? NumberOfUppercaseCharacter
        {
            get { return _numberOfUppercaseCharacter; }
            set { _numberOfUppercaseCharacter = value; }
        }
        [PasswordValidate]
        [ValidateByRange(ErrorMessage = "NumberOfLowerCaseCharacterInvalid")]
        public int? NumberOfLowercaseCharacter
        {
            get { return _numberOfLowercaseCharacter; }
            set { _numberOfLowercaseCharacter = value; }
        }
        [ValidateByRange(ErrorMessage = "NumberOfNummericCharacterInvalid")]
        [PasswordValidate]
        public int? NumberOfNumericCharacter
        {
            get { return _numberOfNumericCharacter; }
            set { _numberOfNumericCharacter = value; }
        }
        /// <summary>
        /// Only this property sets IgnoreCheckMin, so whatever ValidateByRange does with that flag
        /// applies to this limit alone.
        /// </summary>
        [PasswordValidate]
        [ValidateByRange(ErrorMessage = "NumberOfSequentialRepeatInvalid", IgnoreCheckMin = true)]
        public int? NumberOfRepeatSequential
        {
            get { return _numberOfRepeatSequential; }
            set { _numberOfRepeatSequential = value; }
        }

        /// <summary>
        /// From here down the values carry no attributes, so nothing in this class bounds them. A
        /// negative or zero age, for instance, passes through unchanged.
        /// </summary>
        public int? NumberOfPasswordAge
        {
            get { return _numberOfPasswordAge; }
            set { _numberOfPasswordAge = value; }
        }

        public int? NotifyUseDuring
        {
            get { return _notifyUseDuring; }
            set { _notifyUseDuring = value; }
        }

        public int? NumberOfPasswordToKeep
        {
            get { return _numberOfPasswordToKeep; }
            set { _numberOfPasswordToKeep = value; }
        }

        public int? PasswordLinkValidity
        {
            get { return _passwordLinkValidity; }
            set { _passwordLinkValidity = value; }
        }

        public int? NumberOfQuestionProfile
        {
            get { return _numberOfQuestionProfile; }
            set { _numberOfQuestionProfile = value; }
        }

        public int? NumberOfQuestionResetPassword
        {
            get { return _numberOfQuestionResetPassword; }
            set { _numberOfQuestionResetPassword = value; }
        }

        public int? NumberOfFailedLogonAllowed
        {
            get { return _numberOfFailedLogonAllowed; }
            set { _numberOfFailedLogonAllowed = value; }
        }

        public int? NumberOfFailedAnswerAllowed
        {
            get { return _numberOfFailedAnswerAllowed; }
            set { _numberOfFailedAnswerAllowed = value; }
        }

        public int? LockoutPeriod
        {
            get { return _lockoutPeriod; }
            set { _lockoutPeriod = value; }
        }

        /// <summary>
        /// Unlike the other counts this is non-nullable and carries no attributes, so a new
        /// instance reads 0 here and unset can't be told apart from zero.
        /// </summary>
        public int NumberOfUnKnownSpecialCharacter
        {
            get { return _numberOfUnKnownSpecialCharacter; }
            set { _numberOfUnKnownSpecialCharacter = value; }
        }
    }
}
