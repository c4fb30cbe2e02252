/*
 * Drives licence checks through the admin service over a proxy whose licence server refuses. Each
 * test gets a fresh folder under the temp path: the constructor creates it and points the
 * data-root environment variable at it, and Dispose clears the variable and deletes the folder
 * recursively. The tests cover validity by expiry and use count, the phone-home fallback to an
 * offline licence file whose signature does not verify, and mobile licensing when the server
 * refuses.
 */
using System;
using System.IO;
using Microsoft.Win32;
using PelraRo.Licensing.Interfaces;
using VelreLor.LicenseAdmin.Core.Interfaces;
using VelreLor.LicenseAdmin.Core.Services;
using VelreLor.LicenseAdmin.Infrastructure.Services;
using Xunit;

namespace Backend.Tests.LicenseAdmin
{
    /// <summary>
    /// The licence administration as the programs join it: LicenseAdminService over LicenseProxyService,
    /// whose licence server (a stand-in) refuses. Each test uses its own data folder.
    /// </summary>
    public class LicenseAdminTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance; xUnit creates a new class instance for every test, so no two
        /// tests share a folder.
        /// </summary>
        readonly string _dataRoot = Path.Combine(Path.GetTempPath(), "licadmin-" + Guid.NewGuid().ToString("N"));

        public LicenseAdminTests()
        {
            Directory.CreateDirectory(_dataRoot);
            // Set in the constructor, before any proxy or service in a test is created.
            Environment.SetEnvironmentVariable("Sage.DataRoot", _dataRoot);
        }

        public void Dispose()
        {
            // Clears the variable, then deletes the folder with everything in it, including any
            // offline licence file written.
            Environment.SetEnvironmentVariable("Sage.DataRoot", null);
            Directory.Delete(_dataRoot, true);
        }

        /// <summary>
        /// Where the phone-home test writes its offline licence file inside the per-test folder.
        /// </summary>
        string OfflineLicenseFile => Path.Combine(_dataRoot, "accounting", "applicationdata", "Accounting", "License", "License.lic");

        [Fact]
        public void ExpiredAndUsedUpLicencesAreInvalid()
        {
            var product = new Product("STO", new Version("1.0"));
            using (var proxy = new LicenseProxyService())
            {
                var service = new LicenseAdminService(proxy);
                // Expired yesterday with 5 uses is invalid, and expiring in 30 days with 0 uses is
                // also invalid, so both expiry and use count are checked.
                Assert.False(service.IsValidLicense(new License(product, "AP", DateTime.Now.AddDays(-1), 5)));
                Assert.False(service.IsValidLicense(new License(product, "AP", DateTime.Now.AddDays(30), 0)));
            }
        }

        [Fact]
        public void PhoneHomeFallsBackToTheOfflineFileAndRefusesATamperedOne()
        {
            // A refused licence switches the screen files off, in the data folder the installation records.
            Directory.CreateDirectory(Path.Combine(_dataRoot, @"Accounting\Screen\"));
            // CreateSubKey opens the key if it exists, otherwise creates it, under the local
            // machine hive.
            var general = Registry.LocalMachine.CreateSubKey(@"Software\Solvinor\General");
            // Keeps the installed value, or null if there is none, so it can be restored.
            var installedDataFolder = general.GetValue("Application Data Directory");
            general.SetValue("Application Data Directory", _dataRoot);
            try
            {
                PhoneHome();
            }
            finally
            {
                // Runs even when an assertion fails: it deletes the value if there was none
                // before, otherwise writes the old one back.
                if (installedDataFolder == null) { general.DeleteValue("Application Data Directory"); }
                else { general.SetValue("Application Data Directory", installedDataFolder); }
                general.Dispose();
            }
        }

        void PhoneHome()
        {
            using (var proxy = new LicenseProxyService())
            {
                // With no offline file yet, the refused server gives
                // FailedToContactEntitlementServer.
                Assert.Equal(PhoneHomeResult.FailedToContactEntitlementServer, new LicenseAdminService(proxy).PhoneHome());

                Directory.CreateDirectory(Path.GetDirectoryName(OfflineLicenseFile));
                // Writes an offline licence file whose signature block does not verify, while
                // claiming a long-lived AP licence with many uses.
                File.WriteAllText(OfflineLicenseFile,
                    "<LicenseFile><CustomerName></CustomerName><SystemFingerprint /><Expiration>2999-12-31</Expiration>" +
                    "<SupportPlanExpiration>2999-12-31</SupportPlanExpiration>" +
                    "<License Product=\"STO\" Id=\"AP\" UseCount=\"99\" TotalUseCount=\"99\" AllocatedToOtherServersUseCount=\"0\" />" +
                    "<Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\"><SignedInfo>" +
                    "<CanonicalizationMethod Algorithm=\"http://www.w3.org/TR/2001/REC-xml-c14n-20010315\" />" +
                    "<SignatureMethod Algorithm=\"http://www.w3.org/2000/09/xmldsig#rsa-sha1\" />" +
                    "<Reference URI=\"\"><Transforms><Transform Algorithm=\"http://www.w3.org/2000/09/xmldsig#enveloped-signature\" /></Transforms>" +
                    "<DigestMethod Algorithm=\"http://www.w3.org/2000/09/xmldsig#sha1\" /><DigestValue>AAAAAAAAAAAAAAAAAAAAAAAAAAA=</DigestValue></Reference>" +
                    "</SignedInfo><SignatureValue>AAAA</SignatureValue></Signature></LicenseFile>");

                var service = new LicenseAdminService(proxy);
                // A new service reads the file just written. The file is found but its signature
                // fails, and AP is not usable.
                Assert.Equal(PhoneHomeResult.OfflineFileInvalidSignature, service.PhoneHome());
                Assert.False(service.CanUse("AP"));
            }
        }

        [Fact]
        public void MobileUserIsNotLicensedWhenTheServerRefuses()
        {
            using (var proxy = new LicenseProxyService())
            {
                // The mobile service works through the admin service, so the refusing server
                // leaves the user unlicensed.
                var mobile = new MobileLicenseService(new LicenseAdminService(proxy));
                Assert.False(mobile.IsMobileUserLicensed("MD", "user"));
            }
        }
    }
}
