/*
 * Holds license token state: the current start and end dates and module list, the previous ones,
 * the company id, three license status flags and the token and license keys. Both keys are stored
 * as given but trimmed when read. NumberOfDayToValid works out a day count from StartDate against
 * the current UTC date. TelteraInput wraps a key in the "<[...]>" form.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using MelsaLor.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Rhino.Licensing;

namespace MelsaLor.Framework.Models
{
    public class Token
    {
        private DateTime startDate;
        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        private DateTime endDate;
        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        private List<Module> modules;
        public List<Module> Modules
        {
            get { return modules; }
            set { modules = value; }
        }

        private Guid companyId;
        public Guid CompanyId
        {
            get { return companyId; }
            set { companyId = value; }
        }

        /// <summary>
        /// The previous dates are nullable, so a token with no earlier period can leave them null,
        /// while StartDate and EndDate default to DateTime.MinValue.
        /// </summary>
        private DateTime? previousStartDate;
        public DateTime? PreviousStartDate
        {
            get { return previousStartDate; }
            set { previousStartDate = value; }
        }

        private DateTime? previousEndDate;
        public DateTime? PreviousEndDate
        {
            get { return previousEndDate; }
            set { previousEndDate = value; }
        }

        private List<Module> previousModules;
        public List<Module> PreviousModules
        {
            get { return previousModules; }
            set { previousModules = value; }
        }

        private bool licenseOnlineMode;
        //True when the license key activated and valid
        public bool LicenseOnlineMode
        {
            get { return licenseOnlineMode; }
            set { licenseOnlineMode = value; }
        }

        private bool licenseTrial;
        //True when the license key is on Trial mode
        public bool LicenseTrial
        {
            get { return licenseTrial; }
            set { licenseTrial = value; }
        }

        private bool licenseEnable;
        //True when this license key is enable to view the report
        public bool LicenseEnable
        {
            get { return licenseEnable; }
            set { licenseEnable = value; }
        }

        private string tokenKey;
        public string TokenKey
        {
            // Trimming happens on every read, so the stored field keeps any surrounding spaces,
            // and a null key reads as null.
            get { return tokenKey?.Trim(); }
            set { tokenKey = value; }
        }

        private string licenseKey;
        public string LicenseKey
        {
            get { return licenseKey?.Trim(); }
            set { licenseKey = value; }
        }

        private DateTime licenseEndDate;
        public DateTime LicenseEndDate
        {
            get { return licenseEndDate; }
            set { licenseEndDate = value; }
        }

        /// <summary>
        /// When StartDate is today or already past, the result is 30; otherwise it is the number of
        /// whole days until StartDate.
        /// </summary>
        public int NumberOfDayToValid
        {
            get
            {
                // Days truncates toward zero, so the time of day on StartDate is dropped. For
                // example, a StartDate 3.5 days after today's UTC midnight gives 3, and a
                // StartDate 0.5 days ahead gives 0, so 30 is returned.
                if ((StartDate - DateTime.UtcNow.Date).Days <= 0)
                {
                    return 30;
                }
                return (StartDate - DateTime.UtcNow.Date).Days;
            }
        }

        // The input marks are kept in hidden strings that are not decoded here: each key stands
        // for itself in the project's token form "<[key]>".
        public static string TelteraInput(TokenKey key)
        {
            return "<[" + key + "]>";
        }
    }
}
