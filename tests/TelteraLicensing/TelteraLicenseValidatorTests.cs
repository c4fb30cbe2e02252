/*
 * Checks that the license validator refuses a license that carries no signature, using a throwaway
 * RSA public key and the bare license XML encoded as hex.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Teltera.Licensing;
using Xunit;

namespace Backend.Tests.TelteraLicensing
{
    public class TelteraLicenseValidatorTests
    {
        [Fact]
        public void RefusesAnUnsignedLicence()
        {
            string publicKey;
            using (var rsa = new RSACryptoServiceProvider(2048))
            {
                // Keeps the generated key pair out of the machine's key store; only its public
                // half is kept, as XML.
                rsa.PersistKeyInCsp = false;
                publicKey = rsa.ToXmlString(false);
            }
            var unsigned = "<license id=\"" + Guid.NewGuid() + "\" expiration=\"2999-01-01T00:00:00\" />";
            // BitConverter.ToString gives dash-separated uppercase byte pairs, so removing the
            // dashes leaves two hex digits per byte, the form handed to the validator.
            var hex = BitConverter.ToString(Encoding.ASCII.GetBytes(unsigned)).Replace("-", string.Empty);

            // ThrowsAny accepts any exception type, and both construction and the check run inside
            // the lambda, so a refusal at either step passes.
            Assert.ThrowsAny<Exception>(() =>
            {
                var validator = new TelteraLicenseValidator(publicKey, hex);
                validator.AssertValidLicense();
            });
        }
    }
}
