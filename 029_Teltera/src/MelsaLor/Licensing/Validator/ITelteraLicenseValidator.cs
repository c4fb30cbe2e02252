/*
 * Contract to set a license, assert it is valid, and read its user id.
 */
using System;

namespace MelsaLor.Licensing.Validator
{
    public interface ITelteraLicenseValidator
    {
        void SetLicence(string license);

        void AssertValidLicense();

        Guid GetUserId();
    }
}
