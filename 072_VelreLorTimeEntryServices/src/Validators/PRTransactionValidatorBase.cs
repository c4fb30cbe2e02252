/*
 * Base for PRT transaction validators: it checks that the payroll data files exist and, depending
 * on license and interface state, the GL and JC master files too. License and interface answers
 * are fetched once per instance and cached in nullable fields, so repeated checks cost one call
 * each to the authorization helper or interface service. Derived classes supply the
 * per-transaction checks through ValidatePRTransaction.
 */
namespace VelreLor.TimeEntryServices.Validators
{
    using System;

    using AccountingCore.Models;

    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
    using VelreLor.TimeEntryServices.Interfaces.Helper;

    using Interfaces.Validators;

    using ValidationMessages = VelreLor.AccountingCore.Properties.ValidationMessages;
    using System.Globalization;

    /// <summary>
    /// Provides methods to validate PRT transaction and those transaction's dependent objects.
    /// </summary>
    public abstract class PRTransactionValidatorBase : IPRTransactionValidator
    {
        private IPervasiveConnect _connect;
        /// <summary>
        /// Null means not yet fetched; once set, the value is kept for the life of the instance, so
        /// a license or interface change during that time is not seen.
        /// </summary>
        private bool? _isEQLicensed;
        private bool? _isGLLicensed;
        private bool? _isJCLicensed;
        private bool? _isPREQInterfaceActive;
        private bool? _isPRGLInterfaceActive;
        private bool? _isPRJCInterfaceActive;
        private readonly IApplicationInterfacesService _applicationInterfacesService;
        private readonly IAuthorizationHelper _authorizationHelper;

        /// <summary>
        /// Each dependency is required; a null one fails construction with ArgumentNullException
        /// naming the parameter.
        /// </summary>
        protected PRTransactionValidatorBase(IPervasiveConnect connect,
            IApplicationInterfacesService applicationInterfacesService, IAuthorizationHelper authorizationHelper)
        {
            _connect = connect ?? throw new ArgumentNullException(nameof(connect));
            _applicationInterfacesService = applicationInterfacesService ??
                                            throw new ArgumentNullException(nameof(applicationInterfacesService));
            _authorizationHelper = authorizationHelper ?? throw new ArgumentNullException(nameof(authorizationHelper));
        }

        public bool IsEQLicensed
        {
            get
            {
                if (_isEQLicensed == null)
                {
                    _isEQLicensed = _authorizationHelper.UserIsLicensed("EQ", string.Empty);
                }

                return _isEQLicensed.Value;
            }
        }

        public bool IsGLLicensed
        {
            get
            {
                if (_isGLLicensed == null)
                {
                    _isGLLicensed = _authorizationHelper.UserIsLicensed("GL", string.Empty);
                }

                return _isGLLicensed.Value;
            }
        }

        public bool IsJCLicensed
        {
            get
            {
                if (_isJCLicensed == null)
                {
                    _isJCLicensed = _authorizationHelper.UserIsLicensed("JC", string.Empty);
                }

                return _isJCLicensed.Value;
            }
        }

        public bool IsPREQInterfaceActive
        {
            get
            {
                if (_isPREQInterfaceActive == null)
                {
                    _isPREQInterfaceActive = _applicationInterfacesService.IsApplicationInterfaceActive("PR", "EQ");
                }

                return _isPREQInterfaceActive.Value;
            }
        }

        public bool IsPRGLInterfaceActive
        {
            get
            {
                if (_isPRGLInterfaceActive == null)
                {
                    _isPRGLInterfaceActive = _applicationInterfacesService.IsApplicationInterfaceActive("PR", "GL");
                }

                return _isPRGLInterfaceActive.Value;
            }
        }

        public bool IsPRJCInterfaceActive
        {
            get
            {
                if (_isPRJCInterfaceActive == null)
                {
                    _isPRJCInterfaceActive = _applicationInterfacesService.IsApplicationInterfaceActive("PR", "JC");
                }

                return _isPRJCInterfaceActive.Value;
            }
        }


        public abstract void ValidatePRTransaction(VelreLor.AccountingCore.Entities.PRTransaction transaction);

        public void VerifyDataFilesExist()
        {
            ValidateDataFileExists("MASTER.PRM");
            ValidateDataFileExists("SYSTEM.PRS");

            // This file is opened through a different GetFileNum overload and outside
            // ValidateDataFileExists, so a failure here is not turned into a ValidationException
            // and propagates as thrown.
            _connect.GetFileNum(true, "NEW.PRT", 1);
            ValidateDataFileExists("TAX.PRX");
            
            // The && stops at the license check, so the interface service is never asked about PR
            // and GL for an unlicensed user. MASTER.GLM is required only when both hold, and
            // MASTER.JCM likewise for JC.
            if (IsGLLicensed && IsPRGLInterfaceActive)
            {
                ValidateDataFileExists("MASTER.GLM");
            }
            if (IsJCLicensed && IsPRJCInterfaceActive)
            {
                ValidateDataFileExists("MASTER.JCM");
            }
        }

        private void ValidateDataFileExists(string fileName)
        {
            try
            {
                _connect.GetFileNum(fileName, 0);
            }
            catch (InvalidOperationException ex)
            {
                // The exception's Data may map the requested name to another file name, which is
                // then used in the message; otherwise the requested name is shown. Only
                // InvalidOperationException is converted, with the original kept as the inner
                // exception.
                var dataFileName = ex.Data.Contains(fileName) ? ex.Data[fileName] : fileName;
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.RequiredFileNotFound, dataFileName), ex);
            }
        }
    }
}
