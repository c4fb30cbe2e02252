/*
 * Carries a license key and a token key in a request. Each is trimmed when read, and null stays
 * null.
 */
using System;

namespace MelsaLor.Framework.Models
{
    public class TokenRequest
    {
        private string licenseKey;
        public string LicenseKey
        {
            get { return licenseKey?.Trim(); }
            set { licenseKey = value; }
        }

        private string tokenKey;
        public string TokenKey
        {
            get { return tokenKey?.Trim(); }
            set { tokenKey = value; }
        }
    }
}
