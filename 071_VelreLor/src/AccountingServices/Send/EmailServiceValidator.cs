/*
 * Validates email DTOs and collects human-readable error messages instead of throwing. A caller
 * such as EmailService joins the messages and throws if any exist. A null DTO yields exactly one
 * message and skips all field checks. Otherwise every check runs, so one call reports all problems
 * at once.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Send.Interfaces;
using System;
using ValidationMessages = VelreLor.AccountingServices.Properties.ValidationMessages;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace VelreLor.AccountingServices.Send
{
    /// <summary>
    /// Responsible for validating EmailDTOs.
    /// </summary>
    public class EmailServiceValidator : IEmailServiceValidator
    {
        /// <summary>
        /// Validates a PrefillEmailDTO.
        /// </summary>
        /// <param name="entity">The `PrefillEmailDTO` to validate.</param>
        /// <returns>An enumerable collection of error messages, or an empty collection if no errors are found.</returns>
        public IEnumerable<string> ValidateEmailEntity(PrefillEmailDTO entity)
        {
           // Starts empty, so a valid entity returns an empty list.
           List<string> errorMessages = new List<string>();
            if (entity == null)
            {
                errorMessages.Add(
                    string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid,
                    "PrefillEmailDTO"));
            }
            else
            {
                // An id of zero or below is rejected. For example, EntityId 0 adds the "Entity Id"
                // message.
                if (entity.EntityId <= 0)
                {
                    errorMessages.Add(
                        string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.NullInvalid,
                        "Entity Id"));
                }

                if (string.IsNullOrWhiteSpace(entity.EntityType))
                {
                    errorMessages.Add(
                        string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.NullInvalid,
                        "Entity Type"));
                }
            }

            return errorMessages;
        }

        /// <summary>
        /// Validates an EmailDTO.
        /// </summary>
        /// <param name="emailData">The `EmailDTO` to validate.</param>
        /// <returns>An enumerable collection of error messages, or an empty collection if no errors are found.</returns>
        public IEnumerable<string> ValidateEmailData(EmailDTO emailData)
        {
            List<string> errorMessages = new List<string>();
            const string invalidEmailRegEx =
                @"^[a-zA-Z0-9.!#$%&'*+/=?^_`{|}~-]+@[a-zA-Z0-9-]+(?:\.[a-zA-Z0-9-]+)*$";
            if (emailData == null)
            {
                errorMessages.Add(
                    string.Format(
                    CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid,
                    "EmailDTO"));
            }
            else
            {
                if (string.IsNullOrWhiteSpace(emailData.Subject))
                {
                    errorMessages.Add(
                        string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.NullInvalid,
                        "Subject"));
                }

                // A blank From is allowed and skips the format check; EmailService then sends from
                // the default sender address instead.
                if (!string.IsNullOrWhiteSpace(emailData.From) && !Regex.IsMatch(emailData.From, invalidEmailRegEx))
                {
                    errorMessages.Add(
                        string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.Invalid,
                        "From Email Address"));
                }

                // At least one recipient is needed across To and Cc combined. An email with only
                // Cc addresses passes this check.
                if (!emailData.To.Any() && !emailData.Cc.Any())
                {
                    errorMessages.Add(
                        string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.NullInvalid,
                        "At least one adress between To Address and Cc Address"));
                }

                if (emailData.To.Any())
                {
                    foreach (var to in emailData.To)
                    {
                        // Adds one message per failing address. Two bad To addresses therefore
                        // produce two identical messages, and the message does not name which
                        // address failed.
                        if (!Regex.IsMatch(to, invalidEmailRegEx))
                        {
                            errorMessages.Add(
                                string.Format(
                                CultureInfo.CurrentCulture,
                                ValidationMessages.Invalid,
                                "To Email Address"));
                        }
                    }
                }

                if (emailData.Cc.Any())
                {
                    foreach (var cc in emailData.Cc)
                    {
                        if (!Regex.IsMatch(cc, invalidEmailRegEx))
                        {
                            errorMessages.Add(
                                string.Format(
                                CultureInfo.CurrentCulture,
                                ValidationMessages.Invalid,
                                "Cc Email Address"));
                        }
                    }
                }
            }

            // Returns every collected message, or an empty list when all checks pass.
            return errorMessages;
        }
    }
}
