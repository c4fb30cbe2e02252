/*
 * Defines an entity model whose Equals and GetHashCode use the user id, the question id and the
 * trimmed answer. Two records therefore match even when their raw answers differ only in
 * surrounding whitespace. Question has no EntityMember attribute and takes no part in equality or
 * hashing.
 */
using System;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Common;
using System.ComponentModel.DataAnnotations;

namespace MelsaLor.Framework.Models.UserManagement
{
    /// <summary>
    /// A user's answer to one security question. Answer is required, excluded by
    /// TelteraJsonIgnore, and trimmed on read.
    /// </summary>
    [Entity("TelteraUserSecurityQuestion")]
    public class UserSecurityQuestion : Entity
    {
        private Guid _userId;
        private Guid _securityQuestionId;
        private string _answer;
        private string _question;

        [EntityMember]
        public Guid UserId
        {
            get => _userId;
            set => _userId = value;
        }

        [EntityMember]
        public Guid SecurityQuestionId
        {
            get => _securityQuestionId;
            set => _securityQuestionId = value;
        }

        [EntityMember]
        [TelteraJsonIgnore]
        [Required(ErrorMessage = "ModelRequired")]
        public string Answer
        {
            get => _answer?.Trim();
            set => _answer = value;
        }
        
        public string Question
        {
            get => _question;
            set => _question = value;
        }

        public override int GetHashCode()
        {
            // Starts from 17 and, for each part, multiplies by 23 then adds that part's hash. In
            // the default unchecked context, overflow wraps instead of throwing.
            var hash = 17;
            hash = hash * 23 + UserId.GetHashCode();
            hash = hash * 23 + SecurityQuestionId.GetHashCode();
            // A null answer adds 0, consistent with Equals, where two null answers compare equal.
            hash = hash * 23 + (Answer?.GetHashCode() ?? 0);

            return hash;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var vObj = (UserSecurityQuestion)obj;

            // string.Equals compares the trimmed answers ordinally, so " yes " equals "yes" but
            // not "Yes".
            return vObj.UserId == UserId
                && vObj.SecurityQuestionId == SecurityQuestionId
                && string.Equals(vObj.Answer, Answer);
        }
    }
}
