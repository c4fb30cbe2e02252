/*
 * Checks a contact key against the address book through IABContactService.Get. The outcome becomes
 * at most one error message, prefixed with the property name; an empty list means the contact
 * passed.
 */
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.AB
{
    /// <summary>
    /// Checks that a contact exists in the address book and, where asked, that it is a company or a person.
    /// </summary>
    public class ABContactServiceValidator : IABContactServiceValidator
    {
        private readonly IABContactService _abContactService;

        public ABContactServiceValidator(IABContactService abContactService)
        {
            _abContactService = abContactService;
        }

        public IEnumerable<string> Exists(ABContactKey contact, string propertyName)
        {
            // A null type skips the type check, so any existing contact passes.
            return Check(contact, propertyName, null);
        }

        public IEnumerable<string> ExistsAndIsCompanyContact(ABContactKey contact, string propertyName)
        {
            return Check(contact, propertyName, ABContactType.Company);
        }

        public IEnumerable<string> ExistsAndIsPersonContact(ABContactKey contact, string propertyName)
        {
            return Check(contact, propertyName, ABContactType.Person);
        }

        private IEnumerable<string> Check(ABContactKey contact, string propertyName, ABContactType? type)
        {
            var errors = new List<string>();
            // A null key, or one whose id is null or empty, gives a null contact here and so
            // produces the not-found message.
            var found = _abContactService.Get(contact?.Contact_ID);
            if (found == null)
            {
                // Messages take the form "<propertyName>: <resource text>", formatted under the
                // current culture.
                errors.Add(string.Format(CultureInfo.CurrentCulture, "{0}: {1}", propertyName, ValidationMessages.ABContactInvalidOrDoesNotExist));
            }
            else if (type.HasValue && found.ABContact.Type != (short)type.Value)
            {
                // The stored short Type is compared with the asked kind, so a company fails a
                // person check and a person fails a company check.
                errors.Add(string.Format(CultureInfo.CurrentCulture, "{0}: {1}", propertyName, ValidationMessages.ABContactTypeMatchFailure));
            }
            return errors;
        }
    }
}
