/*
 * Operation result describing a license token: its key, license key, validity dates, modules,
 * previous-period data and license flags. The parameterless constructor leaves everything at
 * defaults for use with object initializers; the other copies fields from a token. Neither
 * constructor sets ProductVersion or Expired, so the caller must fill them.
 */
using MelsaLor.Framework.Models;
using System;
using System.Collections.Generic;

namespace MelsaLor.API.Results
{
    public class ValidateTokenResult : OperationResult
    {
        public ValidateTokenResult()
        {
        }

        /// <summary>
        /// Success mirrors token.LicenseEnable, and EndDate takes LicenseEndDate rather than the
        /// token's EndDate, so both end dates match unless a subclass overwrites EndDate. The token
        /// must not be null; a null token throws NullReferenceException on the first member access.
        /// </summary>
        public ValidateTokenResult(string licenseKey, Token token)
        {
            Success = token.LicenseEnable;
            TokenKey = token.TokenKey;
            StartDate = token.StartDate;
            EndDate = token.LicenseEndDate;
            LicenseEndDate = token.LicenseEndDate;
            Modules = token.Modules;
            CompanyId = token.CompanyId;
            PreviousStartDate = token.PreviousStartDate;
            PreviousEndDate = token.PreviousEndDate;
            PreviousModules = token.PreviousModules;
            LicenseOnlineMode = token.LicenseOnlineMode;
            LicenseTrial = token.LicenseTrial;
            LicenseEnable = token.LicenseEnable;
            LicenseKey = licenseKey;
            NumberOfDayToValid = token.NumberOfDayToValid;
        }


        public string TokenKey { get; set; }
        public string LicenseKey { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public List<Module> Modules { get; set; }
        public Guid? CompanyId { get; set; }
        public DateTime? PreviousStartDate { get; set; }
        public DateTime? PreviousEndDate { get; set; }
        public List<Module> PreviousModules { get; set; }
        public bool? LicenseOnlineMode { get; set; }
        public bool? LicenseTrial { get; set; }
        public bool LicenseEnable { get; set; }
        public DateTime? LicenseEndDate { get; set; }
        public int? NumberOfDayToValid { get; set; }
        public string ProductVersion { get; set; }
        public bool Expired { get; set; }
    }
}
