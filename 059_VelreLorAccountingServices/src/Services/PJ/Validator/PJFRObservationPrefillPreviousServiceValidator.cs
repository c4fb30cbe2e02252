using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;


using System;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Validator class for PJFRObservationPrefillPrevious business services.
    /// </summary>
    /// <seealso cref="IPJFRObservationPrefillPreviousServiceValidator" />
    public class PJFRObservationPrefillPreviousServiceValidator : IPJFRObservationPrefillPreviousServiceValidator
    {
        #region Private Members
        /// <summary>
        /// Held as Lazy so the field report validator is resolved only when it is first used.
        /// </summary>
        private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRObservationPrefillPreviousServiceValidator" /> class.
        /// </summary>
        /// <param name="pjFRFieldReportFullServiceValidator">PJFRFieldReport FullService Validator</param>
        public PJFRObservationPrefillPreviousServiceValidator(Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator)
        {
            // A null Lazy wrapper fails here at construction.
            this._pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRFieldReportFullServiceValidator));
        }
        #endregion

        #region Validation methods
        /// <summary>
        /// Validates the PrefillPrevious input is valid.
        /// </summary>
        /// <param name="FRID">The field report index.</param>
        public void ValidateSavePrefillPrevious(int FRID)
        {
            // Prefilling from previous entries requires the target field report to exist; a
            // missing report fails here before any copying.
            this._pjFRFieldReportFullServiceValidator.Value.FieldReportExists(FRID);
        }
        #endregion
    }
}
