using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// PJDCommitmentChangeOrderFullServiceValidator...Functions that validate the various methods in the PJDCommitmentCCOFullService
    /// </summary>
	public class PJDCommitmentChangeOrderFullServiceValidator : IPJDCommitmentChangeOrderFullServiceValidator
    {
        /// <summary>
        /// The readonly reference to the IPJDCommitmentChangeOrderRepository instance
        /// </summary>
        private readonly IPJDCommitmentChangeOrderRepository _commitmentChangeOrderRepository;

        /// <summary>
        /// The readonly reference to the ICustomDescriptionService instance
        /// </summary>
        private readonly ICustomDescriptionService _customDescriptionService;

        /// <summary>
        /// The readonly reference to the IRolesProviderService instance
        /// </summary>
        private readonly IRolesProviderService _rolesProviderService;

	    private readonly IJCMCommitmentRepository _jcCommitmentRepository;

		/// <summary>
		/// Local holder for if the User has the permission MP > Commitment COs
		/// </summary>
		private bool _userHasCommitmentCoPermission;

		/// <summary>
		/// Local holder for if the User has the permission MP > Revise Commitment
		/// </summary>
		private bool _userHasCommitmentCoReviseCommitmentPermission;

        /// <summary>
        /// Local holder for if the User has the permission MP > Release Commitment COs to Accounting
        /// </summary>
        private bool _userHasCommitmentCoReleaseToAccountingPermission;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PJDCommitmentChangeOrderFullServiceValidator" /> class
        /// </summary>
        /// <param name="commitmentChangeOrderRepository"></param>
        /// <param name="customDescriptionService"></param>
        /// <param name="rolesProviderService"></param>
        public PJDCommitmentChangeOrderFullServiceValidator(IPJDCommitmentChangeOrderRepository commitmentChangeOrderRepository, ICustomDescriptionService customDescriptionService, IRolesProviderService rolesProviderService, IJCMCommitmentRepository jcCommitmentRepository)
        {
            _customDescriptionService = customDescriptionService;
            _commitmentChangeOrderRepository = commitmentChangeOrderRepository;
            _rolesProviderService = rolesProviderService;
			_jcCommitmentRepository = jcCommitmentRepository;
		}

        #endregion Constructors

        /// <summary>
        /// Validates the request to get a Commitment Change Order
        /// </summary>
        public void ValidateGet(double ccoIndex)
        {
            // Indexes below 1 are rejected before any repository call, so 0 and negative values
            // never reach the database lookup.
            if (ccoIndex < 1)
            {
                throw new ValidationException(string.Empty, string.Empty, String.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Commitment Change Order"));
            }

            PJDCommitmentChangeOrderKey key = new PJDCommitmentChangeOrderKey { Commitment_CO_Index = ccoIndex };
            if (!_commitmentChangeOrderRepository.Exists(key))
            {
                throw new ItemNotFoundException(String.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, "400 - Commitment CO with Index " + ccoIndex));
            }
        }

        /// <summary>
        /// Validates the request to delete a Commitment Change Order
        /// </summary>
        /// <param name="cco"></param>
        public void ValidateDelete(PJDCommitmentChangeOrder cco)
        {
            // A null change order is allowed here; the permission check treats its status flags as
            // false.
            bool userHasPermission = CheckIfUserHasPermission(cco);

            if (!userHasPermission)
            {
                throw new AuthorizationException(String.Format(CultureInfo.CurrentCulture, ValidationMessages.DeleteCCONoPermission));
            }
        }

        /// <summary>
        /// common function that would check if the User Has proper permission for given CCO being passed.
        /// return true in case of the User has proper permission and false if the permission is not adequate
        /// </summary>
        /// <param name="cco">CCO that needs to be check against user roles set</param>
        /// <returns>true in case of User has proper permission</returns>
        public bool CheckIfUserHasPermission(PJDCommitmentChangeOrder cco)
        {
            bool hasPermission = true;
            // Roles are re-read on every call rather than cached, so a role change for the current
            // user takes effect on the next request.
            ReloadUserCCOPermissions();

            // Null-conditional comparison makes a null CCO or a null flag count as false, so it
            // takes the Pending or Rejected path below.
            bool ccoStatusIsRevise = cco?.Revise_Commitment == true;
            bool ccoStatusIsBudget = cco?.Release_to_Accounting == true;

            // Only the "Commitment COs" role, without Revise or Release: denied only for a CCO
            // released to accounting.
            if (_userHasCommitmentCoPermission && !_userHasCommitmentCoReviseCommitmentPermission && !_userHasCommitmentCoReleaseToAccountingPermission && ccoStatusIsBudget)
            {
                //it has at least "MP > Commitment Change Orders" role, the CCO to update/Delete has Status "Budget", 
                //there is no role to use (role "MP > Budget CO" was deleted long ago)
                hasPermission = false;
            }
            else if (_userHasCommitmentCoReleaseToAccountingPermission && !_userHasCommitmentCoReviseCommitmentPermission && ccoStatusIsRevise)
            {
                //It has at least "MP > Release Commitment CO to Accounting" role, 
                //but there is no role to update/delete the CCO with status "Revise_Commitment"
                hasPermission = false;
            }
            else if (_userHasCommitmentCoReviseCommitmentPermission && !_userHasCommitmentCoReleaseToAccountingPermission && !ccoStatusIsRevise && !ccoStatusIsBudget)
            {
                //it has role "MP > Revise Commitment" role, the CCO to update/Update is not in "Revise_Commitment" Status, 
                //but in "Pending" or	 "Rejected	"
                hasPermission = false;
            }
            else if (!_userHasCommitmentCoPermission && !_userHasCommitmentCoReviseCommitmentPermission && !_userHasCommitmentCoReleaseToAccountingPermission)
            {
                //it has none of the Commitment CO roles, so it cannot update/delete any CCO
                hasPermission = false;
            }

            return hasPermission;
        }

	    /// <summary>
	    /// Checks run in this order: permission, then null, then field errors. An unauthorized
	    /// caller gets an authorization error even when dto is null.
	    /// </summary>
	    public void ValidateCreateCCOFromCommitment(PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO dto)
	    {
		    var generalValidationErrors = new List<string>();
		    ReloadUserCCOPermissions();

			if (_userHasCommitmentCoPermission == false)
            {
                throw new AuthorizationException(String.Format(CultureInfo.CurrentCulture, ValidationMessages.PJCCOPermissionError).ApplyCustomDescriptions(_customDescriptionService));
            }

			if (dto == null)
			{
				throw new ArgumentNullException(AccountingCore.Properties.ValidationMessages.PassedArgumentNull);
			}

			// Errors are collected here, so a missing and an unknown commitment are exclusive, and
			// the lookup never runs for a blank value.
			if (string.IsNullOrWhiteSpace(dto.Commitment))
			{
				generalValidationErrors.Add(String.Format(CultureInfo.CurrentCulture, ValidationMessages.PJCCOCommitmentRequired).ApplyCustomDescriptions(_customDescriptionService));
			}
			else if (_jcCommitmentRepository.Get(new JCMCommitmentKey{Commitment = dto.Commitment}) == null)
			{
				generalValidationErrors.Add(String.Format(CultureInfo.InvariantCulture, ValidationMessages.PJCCOCommitmentNotFound, dto.Commitment).ApplyCustomDescriptions(_customDescriptionService));
			}

			// All collected messages are thrown together in one ValidationException.
			if (generalValidationErrors.Any())
			{
				throw new ValidationException(string.Empty, string.Empty, generalValidationErrors);
			}
		}

		/// <summary>
		/// This Function would reload User CCO Permissions
		/// </summary>
		private void ReloadUserCCOPermissions()
		{
			_userHasCommitmentCoPermission = _rolesProviderService.AuthorizeForCurrentUser("MP > Commitment COs");
			_userHasCommitmentCoReviseCommitmentPermission = _rolesProviderService.AuthorizeForCurrentUser("MP > Revise Commitment");
            _userHasCommitmentCoReleaseToAccountingPermission = _rolesProviderService.AuthorizeForCurrentUser("MP > Release Commitment COs to Accounting");
		}
	}
}
