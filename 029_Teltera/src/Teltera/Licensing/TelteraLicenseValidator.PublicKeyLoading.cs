/*
 * The static constructor loads the public key text from an embedded resource of the executing
 * assembly, so PublicKey is set before the parameterless constructor passes it to the base class.
 */
using System;
using System.IO;
using System.Reflection;

namespace Teltera.Licensing
{
    public partial class TelteraLicenseValidator
    {
        static TelteraLicenseValidator() {
            if (PublicKey == null) {
                #region Decoding resource name from Base64
                // The resource name is stored Base64-encoded and decoded as UTF-8 here.
                var keyBytes = Convert.FromBase64String("SXplbmRhLkJJLkxpY2Vuc2luZy5WYWxpZGF0b3Il");
                var res = System.Text.Encoding.UTF8.GetString(keyBytes, 0, keyBytes.Length);
                #endregion

                Stream xmlStream1 = Assembly.GetExecutingAssembly()
                   .GetManifestResourceStream(res);

                PublicKey = new StreamReader(xmlStream1).ReadToEnd();
            }
        }
    }
}
