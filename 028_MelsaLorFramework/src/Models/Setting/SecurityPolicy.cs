/*
 * Describes a password and account lockout policy as an entity: the Entity attribute gives it the
 * name TelteraSecurityPolicy, and every property carries EntityMember. Bounded settings come in
 * Min/Max pairs whose SecurityPolicyValidate attributes share one key, with IsMinValue marking the
 * lower member. Every value is nullable, so null stands for a setting that was not given.
 */
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using System;

namespace MelsaLor.Framework.Models.Setting
{
    [Entity("TelteraSecurityPolicy")]
    public class SecurityPolicy : Entity
    {
        public SecurityPolicy()
        {
        }

        /// <summary>
        /// The lower bound carries IsMinValue = true; its Max partner below uses the same key
        /// without that flag.
        /// </summary>
        [SecurityPolicyValidate(Key = Constants.Key.MinNumberOfPasswordLenght, IsMinValue = true)]
        [EntityMember]
        public int? MinNumberOfPasswordLenght { get; set; }

        [EntityMember]
        [SecurityPolicyValidate(Key = Constants.Key.MinNumberOfPasswordLenght)]
        public int? MaxNumberOfPasswordLenght { get; set; }

        [SecurityPolicyValidate(Key = Constants.Key.MinNumberOfSpecialCharacter, IsMinValue = true)]
        [EntityMember]
        public int? MinNumberOfSpecialCharacter { get; set; }

        [SecurityPolicyValidate(Key = Constants.Key.MinNumberOfSpecialCharacter)]
        [EntityMember]
        public int? MaxNumberOfSpecialCharacter { get; set; }

        [SecurityPolicyValidate(Key = Constants.Key.MinNumberOfUppercaseCharacter, IsMinValue = true)]
        [EntityMember]
        public int? MinNumberOfUppercaseCharacter { get; set; }

        [EntityMember]
        [SecurityPolicyValidate(Key = Constants.Key.MinNumberOfUppercaseCharacter)]
        public int? MaxNumberOfUppercaseCharacter { get; set; }

        [EntityMember]
        [SecurityPolicyValidate(Key = Constants.Key.MinNumberOfLowercaseCharacter, IsMinValue = true)]
        public int? MinNumberOfLowercaseCharacter { get; set; }

        [SecurityPolicyValidate(Key = Constants.Key.MinNumberOfLowercaseCharacter)]
        [EntityMember]
        public int? MaxNumberOfLowercaseCharacter { get; set; }

        [EntityMember]
        [SecurityPolicyValidate(Key = Constants.Key.MinNumberOfNumericCharacter, IsMinValue = true)]
        public int? MinNumberOfNumericCharacter { get; set; }

        [EntityMember]
        [SecurityPolicyValidate(Key = Constants.Key.MinNumberOfNumericCharacter)]
        public int? MaxNumberOfNumericCharacter { get; set; }

        /// <summary>
        /// This setting and the other single counts that lack SecurityPolicyValidate carry no key
        /// and no bound pairing.
        /// </summary>
        [EntityMember]
        public int? MaxNumberOfRepeatSequential { get; set; }

        /// <summary>
        /// Password age follows the same Min/Max key pairing as the character counts above.
        /// </summary>
        [EntityMember]
        [SecurityPolicyValidate(Key = Constants.Key.MinNumberOfPasswordAge, IsMinValue = true)]
        public int? MinNumberOfPasswordAge { get; set; }

        [SecurityPolicyValidate(Key = Constants.Key.MinNumberOfPasswordAge)]
        [EntityMember]
        public int? MaxNumberOfPasswordAge { get; set; }

        [EntityMember]
        public int? NotifyUseDuring { get; set; }

        [EntityMember]
        public int? NumberOfPasswordToKeep { get; set; }

        [EntityMember]
        public int? PasswordLinkValidity { get; set; }

        /// <summary>
        /// AllowEqual is set here and on NumberOfQuestionResetPassword, but each of the two uses
        /// its own key rather than a shared one.
        /// </summary>
        [EntityMember]
        [SecurityPolicyValidate(Key = Constants.Key.NumberOfQuestionProfile, AllowEqual = true)]
        public int? NumberOfQuestionProfile { get; set; }

        /// <summary>
        /// This setting is marked as a minimum under its own key, and no Max member shares that
        /// key.
        /// </summary>
        [EntityMember]
        [SecurityPolicyValidate(Key = Constants.Key.NumberOfQuestionResetPassword, AllowEqual = true, IsMinValue = true)]
        public int? NumberOfQuestionResetPassword { get; set; }

        [EntityMember]
        public int? NumberOfFailedLogonAllowed { get; set; }

        [EntityMember]
        public int? NumberOfFailedAnswerAllowed { get; set; }

        [EntityMember]
        public Guid? TenantId { get; set; }

        /// <summary>
        /// The explicit null initializer gives the same starting value that every other nullable
        /// property here already has.
        /// </summary>
        [EntityMember]
        public int? LockoutPeriod { get; set; } = null;
    }
}
