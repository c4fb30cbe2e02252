/*
 * Checks address book requests before they reach the repository and reports each failure by
 * throwing ValidationException with a message built from the ValidationMessages resources; a
 * method that returns normally means the input passed. Search requests are checked against one of
 * three address book views, chosen by a view-name string that must equal one of the
 * AB_SUDA_ViewType member names. A column is accepted for searching only if the view's mapping
 * from mobile property name to SQL column finds it and the view's IndexedSQLColumns enum defines
 * it, while sorting needs only the first check.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.ALLAREL.dbo;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.AB
{
    public class AddressBookSQLServiceValidator : IAddressBookSQLServiceValidator
    {
        /// <summary>
        /// Callers pass these members by name through ToString, not by their numeric values, so
        /// renaming a member changes which strings the private lookups accept.
        /// </summary>
        public enum AB_SUDA_ViewType
        {
            ABCompanyView = 1, 
            ABPersonView = 2,
            ABPersonCompanyView = 3
        }

        /// <summary>
        /// Rejects a null DTO, a negative Skip or Take, and a JobIndex of zero; a Take of zero
        /// passes here, unlike in ValidateSearchRequest. Checks run in order, so only the first
        /// failure is reported.
        /// </summary>
        public void ValidateAdvancedSearch(JCLAdvancedSearchDTO dto)
        {
            if (dto == null)
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "JCLAdvancedSearchDTO"));

            if (dto.Skip < 0)
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, dto.Skip));

            if (dto.Take < 0)
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, dto.Take));

            if (dto.JobIndex == 0)
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, dto.JobIndex));
        }

        /// <summary>
        /// Null or empty IDs and strings that Guid.TryParse cannot read are rejected; for example
        /// "abc" fails with a message that includes "Contact ID: [abc]". The parsed value is not
        /// used.
        /// </summary>
        public void ValidateContactId(string contact_Id)
        {
            List<string> msgs = new List<string>();
            if (string.IsNullOrEmpty(contact_Id))
            {
                //This means the id is required and isnt there.This is a critical error as we cant search without id
                msgs.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Contact ID"));
                throw new ValidationException(string.Empty, string.Empty, msgs.ToList());
            }

            if(!Guid.TryParse(contact_Id, out Guid val))
            {
                string contactIdFormatted = string.Format(CultureInfo.CurrentCulture, "Contact ID: [{0}]", contact_Id);
                List<string> messages = new List<string> { string.Format(CultureInfo.CurrentCulture, ValidationMessages.NotValid, contactIdFormatted) };
                throw new ValidationException(string.Empty, string.Empty, messages.ToList());
            }
        }

        public void ValidateSearchRequest(AdvancedSearchDTO dto, string ABViewType) 
        {
            if(dto == null)
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "AdvancedSearchDTO")); 

            // Zero is rejected here, so a search must ask for at least one row.
            if (dto.Take <= 0)
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Take"));

            if (!string.IsNullOrEmpty(dto.SortBy) && !ABViewContainsColumn(dto.SortBy, ABViewType))
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.OrderByColumn, dto.SortBy));

            //Verify columns exist in DB view
            if (dto.SearchColumns != null)
            {
                // The first bad column throws, so the columns after it are not checked.
                foreach (var col in dto.SearchColumns)
                {
                    // Column must exist in the AB View and Column must be defined in the Enum
                    if (!ABViewContainsColumn(col, ABViewType) || !ABViewColumnEnumDefined(col, ABViewType))
                        throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidOrNotSearchable, "Column " + col));
                }
            }
        }

        /// <summary>
        /// An unknown view name yields false, which makes every sort or search column invalid for
        /// it.
        /// </summary>
        private bool ABViewContainsColumn(string col, string ABType)
        {
            if (ABType == AB_SUDA_ViewType.ABCompanyView.ToString())
                return AddressBookCompanyView.SQLColumnNames.Contains(AddressBookCompanyView.GetSQLColumnNameFromMobilePropertyName(col));
            else if (ABType == AB_SUDA_ViewType.ABPersonCompanyView.ToString())
                return AddressBookPersonCompanyView.SQLColumnNames.Contains(AddressBookPersonCompanyView.GetSQLColumnNameFromMobilePropertyName(col));
            else if (ABType == AB_SUDA_ViewType.ABPersonView.ToString())
                return AddressBookPersonView.SQLColumnNames.Contains(AddressBookPersonView.GetSQLColumnNameFromMobilePropertyName(col));
            else return false;
        }

        /// <summary>
        /// The raw column string is tested here, not the SQL name that ABViewContainsColumn maps it
        /// to, and Enum.IsDefined matches member names exactly and case-sensitively, so a
        /// searchable column must be both a known mobile property name and the exact name of an
        /// IndexedSQLColumns member.
        /// </summary>
        private bool ABViewColumnEnumDefined(string col, string ABType)
        {
            if (ABType == AB_SUDA_ViewType.ABCompanyView.ToString())
                return Enum.IsDefined(typeof(AddressBookCompanyView.IndexedSQLColumns), col);
            else if (ABType == AB_SUDA_ViewType.ABPersonCompanyView.ToString())
                return Enum.IsDefined(typeof(AddressBookPersonCompanyView.IndexedSQLColumns), col);
            else if (ABType == AB_SUDA_ViewType.ABPersonView.ToString())
                return Enum.IsDefined(typeof(AddressBookPersonView.IndexedSQLColumns), col);
            else return false;
        }
    }
}
