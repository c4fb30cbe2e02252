// Stand-in for Rhino.Licensing's AbstractLicenseValidator (the library is not served): accepts only a licence XML whose enveloped signature verifies against the RSA public key (RSAKeyValue XML) it is given.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Rhino.Licensing
{
    public abstract class AbstractLicenseValidator
    {
        private readonly string publicKey;

        protected AbstractLicenseValidator(string publicKey)
        {
            this.publicKey = publicKey;
        }

        /// <summary>
        /// The licence XML.
        /// </summary>
        protected abstract string License { get; set; }

        public Guid UserId { get; private set; }

        public DateTime ExpirationDate { get; private set; }

        /// <summary>
        /// Throws unless the licence is signed with the private key of the public key given, and
        /// not expired.
        /// </summary>
        public virtual void AssertValidLicense()
        {
            if (!HasExistingLicense())
            {
                throw new LicenseNotFoundException("No valid signed licence was found.");
            }
            if (ExpirationDate < DateTime.UtcNow)
            {
                throw new LicenseExpiredException("The licence expired on " + ExpirationDate.ToString("u", CultureInfo.InvariantCulture) + ".");
            }
        }

        protected virtual bool HasExistingLicense()
        {
            try
            {
                return TryLoadingLicenseValuesFromValidatedXml();
            }
            catch (RhinoLicensingException)
            {
                throw;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Verifies the licence's signature and, only when it holds, reads its id and expiration
        /// from the root element's attributes.
        /// </summary>
        protected bool TryLoadingLicenseValuesFromValidatedXml()
        {
            if (string.IsNullOrEmpty(License) || string.IsNullOrEmpty(publicKey))
            {
                return false;
            }

            var doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            doc.LoadXml(License);
            if (!IsSignedWithPublicKey(doc))
            {
                return false;
            }

            var root = doc.DocumentElement;
            Guid id;
            DateTime expiration;
            if (!Guid.TryParse(root.GetAttribute("id"), out id)
                || !DateTime.TryParse(root.GetAttribute("expiration"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out expiration))
            {
                return false;
            }

            UserId = id;
            ExpirationDate = expiration;
            return true;
        }

        private bool IsSignedWithPublicKey(XmlDocument doc)
        {
            var signatures = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            if (signatures.Count != 1)
            {
                return false;
            }

            var signedXml = new SignedXml(doc);
            signedXml.LoadXml((XmlElement)signatures[0]);
            // The one reference must cover the whole document, so no part of it is left unsigned.
            if (signedXml.SignedInfo.References.Count != 1 || ((Reference)signedXml.SignedInfo.References[0]).Uri != string.Empty)
            {
                return false;
            }

            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.PersistKeyInCsp = false;
                rsa.FromXmlString(publicKey);
                return signedXml.CheckSignature(rsa);
            }
        }
    }
}
