namespace VelreLor.LicenseAdmin.Core.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Security.Cryptography.Xml;
    using System.Xml;
    using PelraRo.Licensing.Interfaces;
    using Sage.Configuration;
    using VelreLor.LicenseAdmin.Core.Entities;

    /// <summary>
    /// The offline licence file: the entitlements the licence server signed for one customer and
    /// one server, used when the licence server can't be reached. The file is XML:
    /// &lt;LicenseFile&gt; with CustomerName, SystemFingerprint, Expiration and SupportPlanExpiration
    /// (yyyy-MM-dd) and one &lt;License Product="" Id="" UseCount="" TotalUseCount=""
    /// AllocatedToOtherServersUseCount="" Expiration=""/&gt; per licence (Expiration optional), the
    /// whole document signed by the licence server (an enveloped XML signature).
    /// </summary>
    internal static class OfflineLicenseFileUtility
    {
        /// <summary>
        /// The licence server's public key (RSAKeyValue XML); without it no file passes the signature check.
        /// </summary>
        private const string LICENSE_SERVER_PUBLIC_KEY = "<LICENSE_SERVER_PUBLIC_KEY_PLACEHOLDER>";

        private const string DATE_FORMAT = "yyyy-MM-dd";

        /// <summary>
        /// Identifies this server: the hashed machine name.
        /// </summary>
        public static string SystemFingerprintHashId =>
            CryptoUtility.HashValue(Environment.MachineName.ToUpperInvariant());

        private static string GlobalLicenseFilePath =>
            Path.Combine(Paths.Accounting.EnterpriseAppDataFolder, "Accounting", "License", "License.lic");

        /// <summary>
        /// Checks the global licence file against this server and customer and reads its licences
        /// of the product, its expiration and its support plan expiration.
        /// </summary>
        public static ValidateLicenseFileResult Validate(RegistrationInfo registrationInfo, Product product,
            out IEnumerable<LicenseInfo> licenseInfos, out DateTime supportPlanExpiration, out DateTime expiration)
        {
            licenseInfos = Enumerable.Empty<LicenseInfo>();
            supportPlanExpiration = DateTime.MinValue;
            expiration = DateTime.MinValue;

            if (!File.Exists(GlobalLicenseFilePath))
            {
                return ValidateLicenseFileResult.FileNotFound;
            }

            var result = Check(GlobalLicenseFilePath, registrationInfo?.RegistrationName, out XmlDocument document);
            if (result != ValidateLicenseFileResult.Success)
            {
                return result;
            }

            var root = document.DocumentElement;
            expiration = ReadDate(root, "Expiration");
            supportPlanExpiration = ReadDate(root, "SupportPlanExpiration");
            licenseInfos = root.SelectNodes("License").Cast<XmlElement>()
                .Where(e => e.GetAttribute("Product") == product.ProductId)
                .Select(e => new LicenseInfo(
                    e.HasAttribute("Expiration")
                        ? new License(product, e.GetAttribute("Id"), ParseDate(e.GetAttribute("Expiration")), ParseInt(e, "UseCount"))
                        : new License(product, e.GetAttribute("Id"), ParseInt(e, "UseCount")),
                    ParseInt(e, "TotalUseCount"), ParseInt(e, "AllocatedToOtherServersUseCount")))
                .ToList();
            return ValidateLicenseFileResult.Success;
        }

        /// <summary>
        /// Copies a licence file that is signed for this customer and server to the global location.
        /// </summary>
        public static void CopyLicenseFileToGlobal(string sourcePath)
        {
            if (sourcePath == null) { throw new ArgumentNullException(nameof(sourcePath)); }

            switch (Check(sourcePath, MachineConfigUtility.GetRegistrationNameFromRegistry(), out _))
            {
                case ValidateLicenseFileResult.InvalidSignature:
                    throw new ArgumentException("Not a valid license file.", nameof(sourcePath));
                case ValidateLicenseFileResult.CustomerNameMismatch:
                    throw new ArgumentException("License file name does not match this server customer name.", nameof(sourcePath));
                case ValidateLicenseFileResult.ServerFingerprintMismatch:
                    throw new ArgumentException("System fingerprint does not match this server system fingerprint.", nameof(sourcePath));
            }

            Directory.CreateDirectory(Path.GetDirectoryName(GlobalLicenseFilePath));
            File.Copy(sourcePath, GlobalLicenseFilePath, true);
        }

        private static ValidateLicenseFileResult Check(string path, string customerName, out XmlDocument document)
        {
            document = new XmlDocument { PreserveWhitespace = true };
            try
            {
                document.Load(path);
                if (!HasValidSignature(document))
                {
                    return ValidateLicenseFileResult.InvalidSignature;
                }

                var root = document.DocumentElement;
                if (!string.Equals(root["CustomerName"]?.InnerText, customerName, StringComparison.OrdinalIgnoreCase))
                {
                    return ValidateLicenseFileResult.CustomerNameMismatch;
                }

                if (!string.Equals(root["SystemFingerprint"]?.InnerText, SystemFingerprintHashId, StringComparison.Ordinal))
                {
                    return ValidateLicenseFileResult.ServerFingerprintMismatch;
                }

                return ReadDate(root, "Expiration") < DateTime.Now
                    ? ValidateLicenseFileResult.Expired
                    : ValidateLicenseFileResult.Success;
            }
            catch (Exception e) when (e is XmlException || e is FormatException || e is CryptographicException)
            {
                // A signed file always parses; one that doesn't was not made by the licence server.
                return ValidateLicenseFileResult.InvalidSignature;
            }
        }

        /// <summary>
        /// True when the document holds one signature, over the whole document, made with the licence server's key.
        /// </summary>
        private static bool HasValidSignature(XmlDocument document)
        {
            var signatures = document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            if (signatures.Count != 1 || document.DocumentElement?.Name != "LicenseFile")
            {
                return false;
            }

            var signedXml = new SignedXml(document);
            signedXml.LoadXml((XmlElement)signatures[0]);
            if (signedXml.SignedInfo.References.Count != 1 || ((Reference)signedXml.SignedInfo.References[0]).Uri != string.Empty)
            {
                return false;
            }

            using (var key = new RSACryptoServiceProvider())
            {
                try
                {
                    key.FromXmlString(LICENSE_SERVER_PUBLIC_KEY);
                }
                catch (Exception e) when (e is CryptographicException || e is XmlException || e is System.Security.XmlSyntaxException)
                {
                    return false;
                }

                return signedXml.CheckSignature(key);
            }
        }

        private static DateTime ReadDate(XmlElement root, string name)
        {
            return ParseDate(root[name]?.InnerText);
        }

        private static DateTime ParseDate(string value)
        {
            return DateTime.ParseExact(value ?? string.Empty, DATE_FORMAT, CultureInfo.InvariantCulture);
        }

        private static int ParseInt(XmlElement element, string name)
        {
            return int.Parse(element.GetAttribute(name), CultureInfo.InvariantCulture);
        }
    }
}
